using System.Globalization;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Helpers;

/// <summary>
/// values[0] is the option pk and values[1] is either the chosen pk or the list of chosen choices.
/// </summary>
public class AnswerIsSelectedBoolConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // An unbound or not-yet-loaded value shows as not selected instead of throwing.
        if (values[0] == null || values[1] == null) return false;
        // If we have single choice answer, then int will be the compared
        if (values[0] is int a && values[1] is int b)
            return a == b;
        // for multiple choice answers, the answer choice set will be a list
        //  so we search through the list for the original option pk before returning
        if (values[1] is List<ConnectionNode<Choice>> list)
            return list.Any(choice => object.Equals(choice.Node.Option.Pk, values[0]));

        // Any other pairing of types is treated as not selected.
        return false;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
