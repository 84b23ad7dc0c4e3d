using Com.Quavivo.Aar;
using JavaObject = Java.Lang.Object;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Interop;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

using DralaVan.Shared.Views;
using Microsoft.Maui.ApplicationModel;
using static Android.Provider.CallLog;
using DralaVan.MAUI;
using Microsoft.Maui.Controls;
using WebView = Android.Webkit.WebView;

namespace DralaVan.Droid.Handlers
{
    /// <summary>
    /// Hosts one native WebView, built in the constructor and handed to the plugin instance from
    /// MainActivity.
    /// </summary>
    public class NORNENIAWebViewHandler : ViewHandler<IPAMWebView, Android.Webkit.WebView>
    {
        // Custom mapper specific to this handler
        // Property mapper must be defined before method that creates the instance of the handler is called.
        // accessible via public static property by the CustomHandlersService.cs
        public static PropertyMapper<IPAMWebView, NORNENIAWebViewHandler> CustomEntryMapper = new (ViewHandler.ViewMapper)
        {
            [nameof(IPAMWebView.currentInstance)] = MapWebView,
        };

        private readonly JSBridge1 jsBridgeHandler;
        private readonly Activity _context;
        private readonly WebView _webView;
        public JSWebviewInterface paPluginsInstance;
        public bool isInitialized = false;

        /// <summary>
        /// Needs Platform.CurrentActivity and MainActivity.quavivoPluginInstance set before
        /// construction, because the WebView is built here rather than in CreatePlatformView.
        /// </summary>
        public NORNENIAWebViewHandler() : base(CustomEntryMapper)
        {
            paPluginsInstance = MainActivity.quavivoPluginInstance;
            _context = Platform.CurrentActivity;
            _webView = new WebView(_context);

            RelativeLayout.LayoutParams layoutParams = new(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            _webView.LayoutParameters = layoutParams;

            // Enable JavaScript (required for localhost http connections on Android _webview)
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.DomStorageEnabled = true;
            // Set WebViewClient to handle http redirects
            _webView.SetWebViewClient(new NORNENIAWebViewClientJS1(this));

            // instance of this class as a bridge to the quavivo javascript support to native client
            jsBridgeHandler = new(this);

            // The page's script reaches this bridge through the global name "cordova_iab", so that
            // exact name must be kept.
            _webView.AddJavascriptInterface(jsBridgeHandler, "cordova_iab");
            paPluginsInstance.SetClientWebview(_webView);
        }
        /// <summary>
        /// Runs when currentInstance is mapped; it marks the handler initialized and loads the
        /// source URL, and an empty URL loads nothing.
        /// </summary>
        static void MapWebView(NORNENIAWebViewHandler handler, IPAMWebView webview)
        {
            handler.isInitialized = true;
            UrlWebViewSource? sourceWebview = (UrlWebViewSource?)webview.currentInstance.Source;

            if (sourceWebview != null)
            {
                var url = sourceWebview.Url;

                if(!String.IsNullOrEmpty(url)) {
                    // Add isNativeApp=true to the start URL
                    if (url.IndexOf("isNativeApp", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        url = handler.paPluginsInstance.GetNativeAppUrlWithBaseURL(url);
                    }

                    handler._webView.LoadUrl(url);
                }
            }
            else
            {
                Console.WriteLine("Connect Link url not set by the application!");
            }
        } 

        protected override void ConnectHandler(WebView webview)
        {
            base.ConnectHandler(webview);
        }

        protected override void DisconnectHandler(WebView webview)
        {
            base.DisconnectHandler(webview);
        }

        /// <summary>
        /// Returns the WebView built in the constructor, so this handler always presents the same
        /// instance.
        /// </summary>
        protected override WebView CreatePlatformView()
        {
            return _webView;
        }

        /// <summary>
        /// Only clears the flag; the loaded page is not stopped or unloaded here.
        /// </summary>
        public void StopWebviewProcessing()
        {
            isInitialized = false;
        }

    }
}
