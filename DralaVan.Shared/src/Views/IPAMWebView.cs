/*
 * Extends MAUI's IWebView with its WebView instance and a string-command entry point.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Views
{
    public interface IPAMWebView : IWebView
    {
        WebView currentInstance { get; }
        void InvokeAction(string command);
    }
}
