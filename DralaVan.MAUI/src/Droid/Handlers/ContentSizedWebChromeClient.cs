/*
 * Chrome client that injects the content size observer initializer script once a page reports full
 * load progress, after the base client has handled the progress update.
 */
using Android.Webkit;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace DralaVan.Droid.Handlers
{
    public class ContentSizedWebChromeClient : MauiWebChromeClient
    {
        public ContentSizedWebChromeClient(IWebViewHandler handler) : base(handler)
        {
        }

        public override void OnProgressChanged(WebView view, int newProgress)
        {
            base.OnProgressChanged(view, newProgress);
            // Progress reaches 100 when loading completes, and the null check skips injection when
            // no view is passed.
            if (newProgress == 100 && view != null)
            {
                view.EvaluateJavascript(ContentSizeObserverBridge.InitializerScript, null);
            }
        }
    }
}
