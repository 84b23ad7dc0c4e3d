/*
 * Web view handler that sets the platform view's text zoom to 100 percent right after the base
 * connection, so page text renders at its unscaled size.
 */
using Microsoft.Maui.Handlers;
using Android.Webkit;

namespace DralaVan.Droid.Handlers
{
    public class FixedFontScaleWebViewHandler : WebViewHandler
    {
        protected override void ConnectHandler(WebView platformView)
        {
            base.ConnectHandler(platformView);

            platformView.Settings.TextZoom = 100;
        }

    }
}
