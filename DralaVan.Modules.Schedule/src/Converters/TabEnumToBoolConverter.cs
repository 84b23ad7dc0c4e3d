using System.Globalization;
using DralaVan.Modules.Schedule.Controls;

namespace DralaVan.Modules.Schedule.Converters;

/// <summary>
/// True when the selected tab (a TabItem, or a tab enum value) is the tab whose number is the
/// converter parameter.
/// </summary>
public class TabEnumToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || !int.TryParse(parameter?.ToString(), out var tab))
            return false;
        var selected = value is TabItem item ? item.TabId : System.Convert.ToInt32(value);
        return selected == tab;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
