/*
 * Renders an AutoHeightWebView on Android so that its height follows its loaded HTML and its links
 * open in a popup instead of inside the view. The renderer turns off scroll bars and installs a
 * nested WebViewClient once. When a page finishes, the client reads the renderer's current
 * element, waits for the content height and writes it as that element's height request.
 */
using Android.Content;
using Android.Webkit;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DralaVan.Droid.Renderers
{
    public class AutoHeightWebViewRenderer : WebViewRenderer
    {
        public static int _webViewHeight;
        /// <summary>
        /// Overwritten on each element change, so this renderer's client resizes its current
        /// element.
        /// </summary>
        private AutoHeightWebView _xwebView;
        private Android.Webkit.WebView _webView;

        public AutoHeightWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            _xwebView = e.NewElement as AutoHeightWebView;
            _webView = Control;
            _webView.VerticalScrollBarEnabled = false;
            _webView.HorizontalScrollBarEnabled = false;
            if (e.OldElement == null)
            {
                // Attached only for the first element; later element changes keep this client,
                // which reaches the new element through the renderer field.
                _webView.SetWebViewClient(new ExtendedWebViewClient(this));
            }
        }

        class ExtendedWebViewClient : WebViewClient
        {
            private Android.Webkit.WebView _webView;
            private readonly AutoHeightWebViewRenderer _renderer;

            public ExtendedWebViewClient(AutoHeightWebViewRenderer renderer)
            {
                _renderer = renderer;
            }

            public override async void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                var src = new UrlWebViewSource { Url = url };
                try
                {
                    var xwebView = _renderer._xwebView;
                    if (xwebView != null)
                    {
                        int retryCounter = 10;
                        // ContentHeight can still be 0 right after the page finishes, so this
                        // polls up to 10 times at 100 ms, about one second at most, before using
                        // whatever height it has.
                        while (view.ContentHeight == 0 && retryCounter-- > 0)
                            await Task.Delay(100);

                        xwebView.HeightRequest = view.ContentHeight;
                    }
                    base.OnPageFinished(view, url);
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.Message ?? "");
                }
            }

            public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
            {
                // Every link the page tries to follow is pushed as a modal interstitial with its
                // URL, and returning true stops the WebView from loading it itself.
                Application.Current.MainPage.Navigation.PushModalAsync(new LinkInterstitialPopUp(request.Url.ToString()), false);
                return true;
            }
        }
    }
}
