/*
 * Web view client that injects the content size observer initializer script each time a page
 * finishes loading, after the base client's own handling has run.
 */
using Android.Webkit;
using Microsoft.Maui.Platform;

namespace DralaVan.Droid.Handlers
{
    public class ContentSizedWebViewClient : MauiWebViewClient
    {
        public ContentSizedWebViewClient(ContentSizedWebViewHandler handler) : base(handler)
        {
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            view.EvaluateJavascript(ContentSizeObserverBridge.InitializerScript, null);
        }
    }
}
