/*
 * Binding converter that maps a value to a grid row or column size: Auto shows it, and a zero
 * absolute length collapses it.
 */
namespace DralaVan.Modules.OneOnOnes.Helpers;

public class GridHeightConverter : IValueConverter
{
    private static readonly GridLength Collapsed = new (0, GridUnitType.Absolute);
    private static readonly GridLength Auto = GridLength.Auto;
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is bool visibility)
            return visibility ? Auto : Collapsed;

        // A null value is not a string, so it falls through to Auto; only an empty string
        // collapses.
        if (value is string text && string.IsNullOrEmpty(text))
            return Collapsed;
        
        return Auto;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
