using Android.Content;
using Android.Net;
using DralaVan.Shared.PlatformInterfaces;
using IWebView = DralaVan.Shared.PlatformInterfaces.IWebView;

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
            // Started from the application context, so it needs a task of its own.
            intent.AddFlags(ActivityFlags.NewTask);
            global::Android.App.Application.Context.StartActivity(intent);
        }
    }
}
