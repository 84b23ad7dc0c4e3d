using Android.Content;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;

namespace DralaVan.MAUI.Renderers
{
    /// <summary>
    /// Renderer MauiProgram registers for MinimalWebView (Android layer: built only for
    /// net10.0-android).
    /// </summary>
    public class MinimalWebViewRenderer : WebViewRenderer
    {
        public MinimalWebViewRenderer(Context context) : base(context)
        {
        }
    }
}
