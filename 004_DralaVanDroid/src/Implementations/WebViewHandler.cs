using Android.Content;
using Android.Net;
using DralaVan.Shared.PlatformInterfaces;

namespace DralaVan.Droid.Implementations
{
    /// <summary>
    /// Opens the url in an outside app; an unparsable url or no handler makes StartActivity throw.
    /// </summary>
    public class WebViewHandler : IWebView
    {
        public void LoadWebView(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            var intent = new Intent(Intent.ActionView, uri);
            MainActivity.CurrentActivity.StartActivity(intent);
        }
    }
}
