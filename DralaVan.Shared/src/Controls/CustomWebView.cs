/*
 * Extends MAUI's WebView with four bindable properties: a target address, a header dictionary, a
 * sign-on flag and a list of callback addresses. They are backed by BindableProperty, so pages can
 * set them through XAML binding or styles. The class itself never reads them.
 */
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Controls
{
    public class CustomWebView : WebView
    {
        /// <summary>
        /// Separate from WebView.Source and null unless set.
        /// </summary>
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create("Uri", typeof(string), typeof(CustomWebView), default);

        /// <summary>
        /// Defaults to null, so readers must handle a missing dictionary.
        /// </summary>
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create("Header", typeof(Dictionary<string, string>), typeof(CustomWebView), default);

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static readonly BindableProperty IsSSOUriProperty =
            BindableProperty.Create("IsSSOUri", typeof(bool), typeof(CustomWebView), default(bool));

        /// <summary>
        /// Defaults to null, not to an empty array.
        /// </summary>
        public static readonly BindableProperty CallbackUrisProperty =
            BindableProperty.Create("CallbackUris", typeof(string[]), typeof(CustomWebView), default);

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        /// <summary>
        /// The getter returns the stored dictionary reference as it is, cast from the bindable
        /// value store.
        /// </summary>
        public Dictionary<string, string> Header
        {
            get { return (Dictionary<string, string>)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public bool IsSSOUri
        {
            get { return (bool)GetValue(IsSSOUriProperty); }
            set { SetValue(IsSSOUriProperty, value); }
        }

        public string[] CallbackUris
        {
            get { return (string[])GetValue(CallbackUrisProperty); }
            set { SetValue(CallbackUrisProperty, value); }
        }

        public CustomWebView()
        {
        }
    }
}
