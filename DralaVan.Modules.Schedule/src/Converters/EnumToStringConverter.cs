using System.Globalization;
using DralaVan.Modules.Schedule.Helpers;

namespace DralaVan.Modules.Schedule.Converters;

/// <summary>
/// An enum value to its text in the module's strings (the key is the value's name).
/// </summary>
public class EnumToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value == null ? string.Empty : TextHelper.GetText(value.ToString());

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
