/*
 * Connects an Android WebView's page script to a NORNENIAWebViewHandler and its plugin object.
 * Page script calls postMessage with a JSON string, which is dropped until the handler reports it
 * is initialized. A message whose top-level values include "enddevicesession" stops the handler
 * and is passed to its view's action, and any other message goes to the plugin. The client re-adds
 * a script alias after each page load and lets the plugin claim navigation URLs. Both classes hold
 * the handler only weakly, so once it has been collected, messages and navigation checks are
 * silently skipped.
 */
using Android.Webkit;
using Java.Interop;
using Newtonsoft.Json;
using DralaVan.MAUI;
using System;
using System.Collections.Generic;

namespace DralaVan.Droid.Handlers
{
    public class JSBridge1 : Java.Lang.Object
    {
        /// <summary>
        /// Weak so that the page's script bridge does not keep the handler alive; TryGetTarget
        /// fails once it is collected.
        /// </summary>
        readonly WeakReference<NORNENIAWebViewHandler> renderer;
        public JSBridge1(NORNENIAWebViewHandler hybridRenderer)
        {
            renderer = new WeakReference<NORNENIAWebViewHandler>(hybridRenderer);
        }

        /// <summary>
        /// Export and JavascriptInterface expose this method to page script under the name
        /// postMessage; the WebView calls it off the UI thread.
        /// </summary>
        [Export("postMessage"), JavascriptInterface]
        public void postMessage(Java.Lang.String message)
        {
            try
            {
                if (renderer != null && renderer.TryGetTarget(out NORNENIAWebViewHandler handler))
                {
                    // Messages that arrive before initialization are discarded, not queued.
                    if (!handler.isInitialized)
                    {
                        System.Console.WriteLine("Not Processing - Webview not Initialized");
                        return;
                    }
                    if (handler != null && !string.IsNullOrEmpty(message.ToString()))
                    {
                        // The JSON must be an object at the top level, for example
                        // {"action":"enddevicesession"}; an array or invalid text throws and ends
                        // up in the catch below.
                        var venderData = JsonConvert.DeserializeObject<Dictionary<string, object>>(message.ToString());

                        if(venderData != null)
                        {
                            // Only top-level values are compared, and case must match exactly:
                            // {"action":"enddevicesession"} matches, but {"enddevicesession":1} or
                            // a nested value does not.
                            if (venderData.ContainsValue("enddevicesession"))
                            {
                                // Processing is stopped first, and then the raw JSON text, not the
                                // parsed dictionary, goes to the view's action.
                                handler.StopWebviewProcessing();
                                handler.VirtualView?.InvokeAction(message.ToString());
                            }
                            else
                            {
                                handler.paPluginsInstance.ProcessWebviewMessage(message.ToString());
                            }
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("postMessage Exception: {0}", ex.Message);
            }
        }
    }

    public class NORNENIAWebViewClientJS1 : WebViewClient
    {
        string _javascript;
        readonly WeakReference<NORNENIAWebViewHandler> _renderer;
        public NORNENIAWebViewClientJS1(NORNENIAWebViewHandler renderer)
        {
            // Makes window.webkit.messageHandlers.cordova_iab refer to a global named cordova_iab,
            // so page script written for that path reaches it.
            _javascript = "window.webkit={messageHandlers:{cordova_iab:cordova_iab}}";
            _renderer = new WeakReference<NORNENIAWebViewHandler>(renderer);
        }
        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            // Runs after every finished page, because each new document starts without the alias.
            view.EvaluateJavascript(_javascript, null);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            try
            {
                if (_renderer != null && _renderer.TryGetTarget(out NORNENIAWebViewHandler handler))
                {
                    if (handler != null && handler.isInitialized && !string.IsNullOrEmpty(request.Url.ToString()))
                    {
                        // A true result means the plugin took over the URL, and the WebView does
                        // not load it.
                        if ((bool)handler.paPluginsInstance.ProcessWebviewNavigationAction(request.Url.ToString()))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("ShouldOverrideUrlLoading Exception: {0}", ex.Message);
            }

            // This overload exists only from API level 24, so the base call is guarded; otherwise
            // false lets the WebView load the URL itself.
            if (OperatingSystem.IsAndroidVersionAtLeast(24))
            {
                return base.ShouldOverrideUrlLoading(view, request);
            }

            return false;
        }
    }
}
