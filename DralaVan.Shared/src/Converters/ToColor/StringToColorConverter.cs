using System.Globalization;

namespace DralaVan.Shared.Converters.ToColor;

/// <summary>
/// A hex colour string ("#055D94" or "055D94") to a Color; empty or unreadable text gives
/// transparent.
/// </summary>
public class StringToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var text = value as string;
        if (string.IsNullOrWhiteSpace(text))
            return Colors.Transparent;
        if (!text.StartsWith('#'))
            text = "#" + text;
        return Color.TryParse(text, out var color) ? color : Colors.Transparent;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
