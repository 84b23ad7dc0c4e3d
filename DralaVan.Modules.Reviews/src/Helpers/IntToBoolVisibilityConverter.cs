/*
 * Returns true for any nonzero int; a null or non-int value makes the unboxing cast throw, and
 * converting back is unsupported.
 */
using System.Globalization;

namespace DralaVan.Modules.Reviews.Helpers;

public class IntToBoolVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return (int)value != 0;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
