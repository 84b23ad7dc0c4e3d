using System.Globalization;

namespace DralaVan.Shared.Converters
{
    /// <summary>
    /// Shows an HTML fragment (a document chunk's text) in a WebView.
    /// </summary>
    public class FormattedHtmlSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            new HtmlWebViewSource { Html = value?.ToString() ?? string.Empty };

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
