/*
 * Binding converter that wraps a non-empty string in parentheses padded with spaces, for appending
 * to nearby text.
 */
using System.Globalization;

namespace DralaVan.Modules.OneOnOnes.Helpers;

public class ParenthesesConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string customResourceText)
        {
            return string.Empty;
        }
        // For example, "opt" becomes " (opt) ", while null, non-string and empty values all give
        // an empty string.
        return !string.IsNullOrEmpty(customResourceText) ? $" ({customResourceText}) " : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
