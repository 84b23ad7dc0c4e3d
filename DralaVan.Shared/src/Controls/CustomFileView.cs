/*
 * WebView subclass that adds a bindable Uri string, two-way by default; nothing in this class
 * copies it to Source.
 */
using System;
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls;

public class CustomFileView : WebView
{
    public static readonly BindableProperty UriProperty = BindableProperty.Create("Uri", typeof(string), typeof(CustomWebView), null, BindingMode.TwoWay, null, null, null, null, null);

    public string Uri
    {
        get => (string)GetValue(UriProperty);
        set => SetValue(UriProperty, value);
    }

    public CustomFileView()
    {

    }
}
