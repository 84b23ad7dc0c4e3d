using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls
{
    /// <summary>
    /// A web view that takes the height of its page; its Android handler (ContentSizedWebViewHandler)
    /// reports the height.
    /// </summary>
    public class ContentSizedWebView : WebView
    {
    }
}
