// Stand-in for CommunityToolkit.Maui's converters: InvertedBoolConverter negates a bool both ways.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters
{
    public class InvertedBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool b ? !b : throw new ArgumentException("Value should be of type bool", nameof(value));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            Convert(value, targetType, parameter, culture);
    }
}
