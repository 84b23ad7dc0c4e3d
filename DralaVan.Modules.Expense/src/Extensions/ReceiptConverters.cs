using System.Globalization;

namespace DralaVan.Modules.Expense.Extensions
{
    /// <summary>A number as an even Thickness on every side.</summary>
    public class FromIntToThickness : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            new Thickness(value == null ? 0 : System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>True when the text has content.</summary>
    public class FromStringToBoolean : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrWhiteSpace(value as string);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// The margin of a receipt tile in the two-column receipt flow: items at an even position
    /// (the left column) keep a gap on their right, the others on their left.
    /// </summary>
    public class ReceiptFlowMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var index = value == null ? 0 : System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
            return index % 2 == 0 ? new Thickness(0, 0, 8, 16) : new Thickness(8, 0, 0, 16);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
