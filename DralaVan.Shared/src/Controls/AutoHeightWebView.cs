/*
 * Subclasses WebView without adding behaviour; the constructor only calls the base constructor.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls
{
    public class AutoHeightWebView : WebView
    {
        public AutoHeightWebView() : base()
        {
        }
    }
}
