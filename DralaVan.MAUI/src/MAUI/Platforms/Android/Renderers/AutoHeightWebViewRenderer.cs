/*
 * Sizes a web view to its page: when a page finishes loading, the client waits for the native view
 * to report a content height and writes it to the AutoHeightWebView element's HeightRequest. The
 * same client routes every link the page tries to open into a modal LinkInterstitialPopUp instead
 * of loading it in place. Scroll bars are turned off on both axes.
 */
using Android.Content;
using Android.Webkit;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Controls.Platform;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Views;
using DralaVan.MAUI.Utilities;
using DralaVan.MAUI.Platforms.Android.Renderers;
using AWebView = Android.Webkit.WebView;

namespace DralaVan.MAUI.Platforms.Android.Renderers
{
    public class AutoHeightWebViewRenderer : WebViewRenderer
    {
        public static int _webViewHeight;

        private DralaVan.Shared.Controls.AutoHeightWebView? _xwebView;

        AWebView? _webView;


        public AutoHeightWebViewRenderer(global::Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Microsoft.Maui.Controls.Platform.ElementChangedEventArgs<Microsoft.Maui.Controls.WebView> e)
        {
            base.OnElementChanged(e);

            // Null when the element is a plain WebView; the height step is then skipped.
            _xwebView = e.NewElement as DralaVan.Shared.Controls.AutoHeightWebView;
            _webView = Control;

            _webView.VerticalScrollBarEnabled = false;
            _webView.HorizontalScrollBarEnabled = false;

            // The client is installed only when the renderer first gets an element, not on each
            // element swap.
            if (e.OldElement == null)
            {
                _webView.SetWebViewClient(new ExtendedWebViewClient(this));
            }
        }

        private class ExtendedWebViewClient : global::Android.Webkit.WebViewClient
        {
            AWebView? _webView;
            readonly AutoHeightWebViewRenderer _renderer;

            public ExtendedWebViewClient(AutoHeightWebViewRenderer renderer)
            {
                _renderer = renderer;
            }

            public override async void OnPageFinished(AWebView view, string url)
            {
                var source = new Microsoft.Maui.Controls.UrlWebViewSource() { Url = url };

                try
                {
                    var xwebView = _renderer._xwebView;
                    if (xwebView != null)
                    {
                        int retries = 10;
                        // Polls at 100 ms intervals, about one second in total, while the height
                        // is still 0. retries-- is compared before it decrements, so the body runs
                        // at most 10 times.
                        while (view.ContentHeight == 0 && retries-- > 0)
                        {
                            await System.Threading.Tasks.Task.Delay(100);
                        }
                        // Assigned even when polling runs out, in which case the request is 0.
                        xwebView.HeightRequest = view.ContentHeight;
                    }

                    base.OnPageFinished(view, url);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message ?? "");
                }
            }


            /// <summary>
            /// Every navigation request from the page pushes the popup with the target URL,
            /// unanimated and without awaiting, and returns true, so the web view itself never
            /// loads it.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(AWebView view, IWebResourceRequest request)
            {
                Microsoft.Maui.Controls.Application.Current.MainPage.Navigation.PushModalAsync(
                        new LinkInterstitialPopUp(request.Url.ToString()),
                        false);
                return true;
            }
        }
    }
}
