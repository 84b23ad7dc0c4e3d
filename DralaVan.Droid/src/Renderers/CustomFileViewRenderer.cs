/*
 * Shows a file in a WebView through the pdf.js viewer bundled in the app's assets. The renderer
 * loads the element's Uri when an element is attached and again whenever the element's Uri
 * property changes, and both paths go through LoadFileFromUrl.
 */
using Android.Content;
using DralaVan.Shared.Controls;
using System;
using System.ComponentModel;
using System.Net;
using Xamarin.Forms.Platform.Android;

namespace DralaVan.Droid.Renderers
{
    public class CustomFileViewRenderer : WebViewRenderer
    {
        public CustomFileViewRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only the Uri property triggers a reload; other property changes are handled by the
            // base renderer alone.
            if(e.PropertyName == "Uri")
            {
                var customWebView = Element as CustomFileView;
                var uri = customWebView?.Uri;
                LoadFileFromUrl(uri);
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if(e.NewElement != null)
            {
                var customWebView = Element as CustomFileView;

                LoadFileFromUrl(customWebView.Uri);
            }
        }

        private void LoadFileFromUrl(string url)
        {
            if (url != null)
            {
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                Control.Settings.AllowFileAccessFromFileURLs = true;
                Control.LoadUrl("file:///android_asset/pdfjs/web/viewer.html?file=" + $"file:///{WebUtility.UrlEncode(url)}");
            }
        }
    }
}
