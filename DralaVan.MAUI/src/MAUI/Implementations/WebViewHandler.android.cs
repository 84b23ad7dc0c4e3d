/*
 * Opens a URL outside the app: it parses the string to an Android Uri and starts a view intent
 * from the current activity, if there is one.
 */
using Android.Content;
using Android.Net;
using Microsoft.Maui.ApplicationModel;

namespace DralaVan.MAUI.Implementations
{
    public class WebViewHandler
    {
        public void LoadWebView(string url)
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse(url);
            Intent intent = new Intent(Intent.ActionView, uri);
            Platform.CurrentActivity?.StartActivity(intent);
        }
    }
}
