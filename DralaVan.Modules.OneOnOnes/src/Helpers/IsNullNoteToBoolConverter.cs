/*
 * Binding converter that reports whether the bound note is null, and works for bool targets only.
 */
using System.Globalization;

namespace DralaVan.Modules.OneOnOnes.Helpers;

public class IsNullNoteToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Any other target type, such as string, throws instead of converting.
        if (targetType != typeof(bool))
        {
            throw new InvalidOperationException("Target must be bool.");
        }

        return value == null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
