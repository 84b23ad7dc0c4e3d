/*
 * Binding converter that gives an 8-unit absolute gap when the bound value is a non-empty string,
 * and zero otherwise.
 */
namespace DralaVan.Modules.OneOnOnes.Helpers;

public class GridSpaceConverter : IValueConverter
{
    private static readonly GridLength Zero = new (0, GridUnitType.Absolute);
    private static readonly GridLength Spacing = new (8, GridUnitType.Absolute);
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // The as cast turns non-strings, such as an int 3, into null, so they also yield Zero.
        return string.IsNullOrEmpty(value as string) ? Zero : Spacing;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
