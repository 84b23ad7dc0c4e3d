using Android.Webkit;
using Java.Interop;
using Microsoft.Maui.Handlers;
using DralaVan.Shared.Controls;

namespace DralaVan.Droid.Handlers
{
    /// <summary>
    /// Android handler of ContentSizedWebView: its page clients run ContentSizeObserverBridge's
    /// script, which reports the page height back so the view takes the height of its content
    /// (Android layer: built only for net10.0-android).
    /// </summary>
    public class ContentSizedWebViewHandler : WebViewHandler
    {
        protected override void ConnectHandler(Android.Webkit.WebView platformView)
        {
            base.ConnectHandler(platformView);
            platformView.SetWebViewClient(new ContentSizedWebViewClient(this));
            platformView.SetWebChromeClient(new ContentSizedWebChromeClient(this));
            platformView.AddJavascriptInterface(new ContentSizeObserverBridge(this), ContentSizeObserverBridge.Name);
        }
    }

    public class ContentSizeObserverBridge : Java.Lang.Object
    {
        public const string Name = "contentSizeObserver";

        public const string InitializerScript =
            "(function(){var s=function(){" + Name + ".onContentHeight(document.documentElement.scrollHeight);};" +
            "new ResizeObserver(s).observe(document.body);s();})();";

        private readonly WeakReference<ContentSizedWebViewHandler> _handler;

        public ContentSizeObserverBridge(ContentSizedWebViewHandler handler)
        {
            _handler = new WeakReference<ContentSizedWebViewHandler>(handler);
        }

        [JavascriptInterface]
        [Export("onContentHeight")]
        public void OnContentHeight(int height)
        {
            if (_handler.TryGetTarget(out var handler) && handler.VirtualView is ContentSizedWebView view)
                view.Dispatcher.Dispatch(() => view.HeightRequest = height);
        }
    }
}
