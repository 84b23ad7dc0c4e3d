/*
 * Joins the option titles of a List<ConnectionNode<Choice>> into one comma-separated string,
 * returning an empty string for null, any other type or an empty list.
 */
using System.Globalization;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Helpers;

public class IsLastItemInListConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null) return "";

        string stitch = "";
        if (value is not List<ConnectionNode<Choice>> list) return "";
        if (list.Count == 0) return "";
        // Every title except the last gets a trailing ", " so no separator is left at the end;
        // titles A, B, C produce "A, B, C" and a single title is returned alone.
        for (int i = 0; i < list.Count - 1; i++)
        {
            stitch += list[i].Node.Option.Title + ", ";
        }

        var lastItemIndex = list.Count - 1;
        stitch += list[lastItemIndex].Node.Option.Title;

        return stitch;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
