/*
 * Renders a CustomWebView on Android that loads its configured URI, shows an activity indicator
 * while it navigates and completes an SSO login when it reaches a callback URL. On reaching one,
 * it hides the web view by message, reads the page body through EvaluateJs and JavascriptResult,
 * and sends that HTML to subscribers of the Login SSOLogin message.
 */
using Android.Content;
using Android.Webkit;
using DralaVan.Shared.PlatformInterfaces;
using System.Threading.Tasks;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using DralaVan.Shared.Controls;
using DralaVan.Droid.Renderers;

[assembly: ExportRenderer(typeof(CustomWebView), typeof(CustomWebViewRenderer))]
namespace DralaVan.Droid.Renderers
{
    public class CustomWebViewRenderer : WebViewRenderer
    {
        IActivityIndicator _activityIndicator;
        public CustomWebViewRenderer(Context context) : base(context)
        {
        }
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            _activityIndicator = DependencyService.Resolve<IActivityIndicator>();
            if (e.NewElement != null)
            {
                var customWebView = Element as CustomWebView;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;

                // For SSO URIs the header dictionary is passed only when present; other URIs
                // always load through the header overload.
                if(customWebView.IsSSOUri)
                {
                    if (customWebView.Header == null)
                    {
                        Control.LoadUrl(customWebView.Uri);

                    }
                    else
                    {
                        Control.LoadUrl(customWebView.Uri, customWebView.Header);
                    }
                }
                else
                {
                    Control.LoadUrl(customWebView.Uri, customWebView.Header);

                }
                customWebView.Navigating += (object sender, WebNavigatingEventArgs ev) =>
                {
                    _activityIndicator?.ShowActivityIndicator();
                };

                customWebView.Navigated += async (object sender, WebNavigatedEventArgs ev) =>
                {
                    _activityIndicator?.HideActivityIndicator();
                    // Matching is a substring test on the lowercased URL, so callback entries must
                    // be lowercase: a URL ending in /Done?x becomes /done?x and matches "done" but
                    // not "Done".
                    if (customWebView.CallbackUris != null && customWebView.CallbackUris.Any(ev.Url.ToLower().Contains))
                    {
                        MessagingCenter.Send<string>("SSOLoginView", "HideWebView");
                        string result = await EvaluateJs();

                        MessagingCenter.Send<string, string>("Login", "SSOLogin", result);
                    }
                };
            }
        }

        /// <summary>
        /// Returns the body's inner HTML as a plain string, decoded by JavascriptResult from the
        /// JSON value the WebView hands back.
        /// </summary>
        public async Task<string> EvaluateJs()
        {
            var jsResult = new JavascriptResult();
            var js = "document.body.innerHTML";
            Control.EvaluateJavascript(js, jsResult);
            var result = await jsResult.JsResult;

            return result;
        }
    }
}
