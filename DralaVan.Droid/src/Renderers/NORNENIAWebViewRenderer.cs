/*
 * Hosts a Forms WebView whose page exchanges messages with a native plugin taken from
 * MainActivity. When an element attaches, the renderer enables JavaScript and DOM storage,
 * installs NORNENIAWebViewClientJS and a JSBridge under the name "cordova_iab", gives the native
 * view to the plugin once, and loads the page URL. JSBridge receives postMessage calls from the
 * page: a message containing "enddevicesession" stops processing and is passed to the Forms
 * element, and any other message goes to the plugin. After each page load the client injects a
 * script exposing the bridge as window.webkit.messageHandlers.cordova_iab, and it lets the plugin
 * claim navigations. The isInitialized flag gates both paths: while it is false, bridge messages
 * and navigation claims are ignored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using DralaVan.Shared.Views;
using Com.Quavivo.Aar;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;
using WebView = Android.Webkit.WebView;

namespace DralaVan.Droid.Renderers
{
    public class NORNENIAWebViewRenderer : WebViewRenderer, IWebViewDelegate
    {
        /// <summary>
        /// Plugin instance copied from MainActivity at construction; every message and navigation
        /// is routed to it.
        /// </summary>
        public JSWebviewInterface paPluginsInstance = null;
        readonly Context _context;
        private global::Android.Webkit.WebView _webView;
        /// <summary>
        /// Set when the plugin receives the native view; cleared by stopWebviewProcessing and
        /// Dispose.
        /// </summary>
        public bool isInitialized = false;
        public NORNENIAWebViewRenderer(Context context) : base(context)
        {
            _context = context;
            paPluginsInstance = MainActivity.quavivoPluginInstance;
        }

        public Context GetCurrentContext()
        {
            return _context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // Removes the bridge registered for the previous element so a reused Control does not
            // keep an old "cordova_iab" binding.
            if (e.OldElement != null)
            {
                Control.RemoveJavascriptInterface("cordova_iab");
            }

            if (e.NewElement != null)
            {
                Control.Settings.JavaScriptEnabled = true;
                Control.Settings.DomStorageEnabled = true;

                Control.SetWebViewClient(new NORNENIAWebViewClientJS(this));
                Control.AddJavascriptInterface(new JSBridge(this), "cordova_iab");

                // The plugin is handed the native view only once per initialization, even if
                // another element attaches later.
                if (!isInitialized)
                {
                    isInitialized = true;
                    Activity view = (Activity)this._context;
                    _webView = Control;

                    paPluginsInstance.SetClientWebview(_webView);
                }

                var hybridWebView = e.NewElement as NORNENIAWebView;
                var uriWebViewSource = (UrlWebViewSource)hybridWebView.Source;
                if (uriWebViewSource != null)
                {
                    string webUrl = uriWebViewSource.Url.ToString();
                    if (!string.IsNullOrEmpty(webUrl))
                    {
                        // Case-insensitive check: a URL already containing "isNativeApp" in any
                        // casing is loaded as is, while any other URL is first rewritten by the
                        // plugin.
                        if (webUrl.IndexOf("isNativeApp", StringComparison.OrdinalIgnoreCase) < 0)
                            webUrl = paPluginsInstance.GetNativeAppUrlWithBaseURL(webUrl);

                        Control.LoadUrl(webUrl);
                    }
                }
            }
        }


        /// <summary>
        /// Clears the gate so later bridge messages and navigation claims are ignored.
        /// </summary>
        public void stopWebviewProcessing()
        {
            isInitialized = false;
        }

        /// <summary>
        /// Clears the gate first so callbacks arriving during teardown are ignored, then clears the
        /// cache and history, pauses the native view, removes the bridge and detaches child views
        /// before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            isInitialized = false;
            if (_webView != null)
            {
                _webView.ClearCache(true);
                _webView.ClearHistory();
                _webView.OnPause();

                Control.RemoveJavascriptInterface("cordova_iab");

                ViewGroup wvParent = (ViewGroup)_webView.Parent;
                if (wvParent != null)
                {
                    ((ViewGroup)Control).RemoveView(_webView);
                }
                ((ViewGroup)_webView).RemoveAllViews();
                _webView = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Asks the parent not to intercept touches, so gestures such as scrolling stay with the
        /// page.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            Parent.RequestDisallowInterceptTouchEvent(true);

            return base.DispatchTouchEvent(e);
        }
    }

    /// <summary>
    /// Object exposed to page JavaScript; its postMessage is the only exported entry point.
    /// </summary>
    public class JSBridge : Object
    {
        /// <summary>
        /// Weak reference, so the bridge held by the Java side does not keep the renderer alive; a
        /// collected renderer makes messages no-ops.
        /// </summary>
        private readonly WeakReference<NORNENIAWebViewRenderer> renderer;

        public JSBridge(NORNENIAWebViewRenderer hybridRenderer)
        {
            renderer = new WeakReference<NORNENIAWebViewRenderer>(hybridRenderer);
        }

        [Export("postMessage")]
        [JavascriptInterface]
        public void postMessage(Java.Lang.String message)
        {
            try
            {
                NORNENIAWebViewRenderer hybridRenderer;

                if (renderer != null && renderer.TryGetTarget(out hybridRenderer))
                {
                    if (!hybridRenderer.isInitialized)
                    {
                        System.Console.WriteLine("Not Processing - Webview not Initialized");
                        return;
                    }

                    if (hybridRenderer != null && !string.IsNullOrEmpty(message.ToString()))
                    {
                        // The message must be a JSON object. ContainsValue checks only top-level
                        // values, so {"action":"enddevicesession"} matches while the same value
                        // nested deeper does not.
                        Dictionary<string, object> values = JsonConvert.DeserializeObject<Dictionary<string, object>>(message.ToString());

                        if (values != null)
                        {
                            if (values.ContainsValue("enddevicesession"))
                            {
                                hybridRenderer.stopWebviewProcessing();
                                ((NORNENIAWebView)hybridRenderer.Element).InvokeAction(message.ToString());
                            }
                            else
                            {
                                hybridRenderer.paPluginsInstance.ProcessWebviewMessage(message.ToString());
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any failure, including JSON that is not an object, is written to the console and
                // the message is dropped.
                System.Console.WriteLine("postMessage Exception: {0}", e.Message);
            }
        }
    }

    /// <summary>
    /// Web client that injects the bridge alias after page loads and offers each navigation to the
    /// plugin first.
    /// </summary>
    public class NORNENIAWebViewClientJS : FormsWebViewClient
    {
        private readonly WeakReference<NORNENIAWebViewRenderer> _renderer;
        private string _javascript = null;

        public NORNENIAWebViewClientJS(NORNENIAWebViewRenderer renderer) : base(renderer)
        {
            // Aliases the injected "cordova_iab" bridge under window.webkit.messageHandlers, so
            // page scripts calling that path reach JSBridge.postMessage.
            _javascript = "window.webkit={messageHandlers:{cordova_iab:cordova_iab}}";
            _renderer = new WeakReference<NORNENIAWebViewRenderer>(renderer);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            view.EvaluateJavascript(_javascript, null);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            try

            {
                NORNENIAWebViewRenderer hybridRenderer;
                if (_renderer != null && _renderer.TryGetTarget(out hybridRenderer))
                {

                    // A navigation is claimed only when the renderer is alive and initialized, the
                    // URL is non-empty and the plugin returns true; otherwise the base client
                    // decides.
                    if (hybridRenderer != null && hybridRenderer.isInitialized && !string.IsNullOrEmpty(request.Url.ToString()) &&
                        (bool)hybridRenderer.paPluginsInstance.ProcessWebviewNavigationAction(request.Url.ToString()))
                    {
                        System.Console.WriteLine("ShouldOverrideUrlLoading - Url launch success");
                        return true;
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("ShouldOverrideUrlLoading Exception: {0}", e.Message);
                // Returning true on an exception stops the WebView from loading the URL.
                return true;
            }

            return base.ShouldOverrideUrlLoading(view, request);
        }
    }
}
