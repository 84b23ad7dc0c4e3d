/*
 * Takes an answer id and an id-to-label dictionary, such as GetLikertScaleLabels builds, and
 * returns the matching label through LikertScaleHelper; a null in either slot or an unknown id
 * gives an empty string.
 */
using System.Globalization;

namespace DralaVan.Modules.Reviews.Helpers;

public class LikertIdToAnswerConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values[0] == null || values[1] == null) return "";

        int answerId = (int)values[0];
        Dictionary<int, string> likertLabels = (Dictionary<int, string>)values[1];

        return LikertScaleHelper.GetLikertAnswer(likertLabels, answerId);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
