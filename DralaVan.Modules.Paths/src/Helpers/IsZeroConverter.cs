using System.Globalization;

namespace DralaVan.Modules.Paths.Helpers;

/// <summary>True when the value is the number zero (the first row of a list).</summary>
public class IsZeroConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is int number && number == 0;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
