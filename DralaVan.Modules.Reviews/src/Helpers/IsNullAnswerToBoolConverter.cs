/*
 * Returns true when the bound ConnectionNode<AnswerType> has no Node, the negation of
 * InverseIsNullAnswerToBoolConverter; a null or differently typed value throws.
 */
using System.Globalization;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Helpers;

public class IsNullAnswerToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return ((ConnectionNode<AnswerType>)value).Node == null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
