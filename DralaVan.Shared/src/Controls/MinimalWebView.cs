using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls
{
    /// <summary>
    /// A web view that shows the page at Uri (MauiProgram gives it its own Android renderer).
    /// </summary>
    public class MinimalWebView : WebView
    {
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(nameof(Uri), typeof(string), typeof(MinimalWebView), null,
                propertyChanged: (b, o, n) => ((MinimalWebView)b).Source = string.IsNullOrEmpty(n as string) ? null : new UrlWebViewSource { Url = (string)n });

        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }
    }
}
