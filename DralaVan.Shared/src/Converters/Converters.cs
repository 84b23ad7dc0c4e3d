using System.Collections;
using System.Globalization;

namespace DralaVan.Shared.Converters
{
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
    }

    /// <summary>True when the value is null or an empty/blank string.</summary>
    public class IsNullOrEmptyToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => IsNullOrEmpty(value);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();

        internal static bool IsNullOrEmpty(object value) => value == null || (value is string s && string.IsNullOrWhiteSpace(s));
    }

    public class InverseIsNullOrEmptyToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !IsNullOrEmptyToBoolConverter.IsNullOrEmpty(value);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>Hands a TextChanged event on as its new text.</summary>
    public class TextChangedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (value as TextChangedEventArgs)?.NewTextValue;
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>True when the list is null or holds no item.</summary>
    public class IsEmptyListToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => IsEmpty(value);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();

        internal static bool IsEmpty(object value) => value is not IEnumerable list || !list.GetEnumerator().MoveNext();
    }

    public class InverseIsEmptyListToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !IsEmptyListToBoolConverter.IsEmpty(value);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>The first message of a list of validation errors, or null.</summary>
    public class FirstValidationErrorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is IEnumerable errors && value is not string ? errors.Cast<object>().FirstOrDefault()?.ToString() : null;
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A number shown with two decimals and thousands separators (the $ comes from the binding's StringFormat).</summary>
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            return decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var amount)
                ? amount.ToString("N2", CultureInfo.InvariantCulture)
                : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            decimal.TryParse(value?.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var amount) ? amount : 0m;
    }

    /// <summary>True when the value is null, an empty Guid or a text that is no Guid / the empty Guid.</summary>
    public class IsNullOrEmptyGuidToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => IsNullOrEmptyGuid(value);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();

        internal static bool IsNullOrEmptyGuid(object value) => value switch
        {
            null => true,
            Guid g => g == Guid.Empty,
            string s => !Guid.TryParse(s, out var parsed) || parsed == Guid.Empty,
            _ => false
        };
    }

    public class InverseIsNullOrEmptyGuidToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !IsNullOrEmptyGuidToBoolConverter.IsNullOrEmptyGuid(value);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>True when every bound value is true.</summary>
    public class AllTrueMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
            values != null && values.All(v => v is bool b && b);
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
