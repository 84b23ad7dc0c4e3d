/*
 * Multi-binding converter that tells whether an answer id is among the selected options. values[0]
 * is the id and values[1] the list of option edges; any other shape yields false.
 */
using System.Globalization;
using DralaVan.Modules.OneOnOnes.Models;

namespace DralaVan.Modules.OneOnOnes.Helpers;

public class AnswerIsSelectedBoolConverter: IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter,CultureInfo culture)
    {
        if (values is { Length: 2 })
        {
            var answerId = values[0];
            if( values[1] is List<ConnectionNode<Options>> {} optionsList && answerId != null)
            {
                // object.Equals compares the boxed values, so an int 5 matches Pk 5 but a long 5
                // would not, and entries with a null link never match.
                return optionsList
                    .Any(choice => Equals(choice?.Node?.Option?.Pk, answerId));
            }
        }

        return false;
    }
    
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
