/*
 * Binding converter that renders selected option edges as one comma-separated line of their
 * titles.
 */
using System.Globalization;
using DralaVan.Modules.OneOnOnes.Models;

namespace DralaVan.Modules.OneOnOnes.Helpers;

public class OptionsToTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not List<ConnectionNode<Options>> options || options.Count == 0)
        {
            return "";
        }

        // List order is kept, so titles A and B give "A, B", and null titles join as empty
        // entries.
        return string.Join(", ", options.Select(c => c.Node.Option.Title));
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
