/*
 * Web view that handles each command passed to InvokeAction by switching to the application
 * dispatcher and popping the top page off its navigation stack, logging the command and any
 * exception.
 */
using System;
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Views;
public class NORNENIAWebView : WebView, IPAMWebView
{
    public WebView currentInstance { get; set; }

    public NORNENIAWebView()
	{
        currentInstance = this;
    }

    public void InvokeAction(string command)
    {
        Application.Current.Dispatcher.Dispatch(() =>
        {
            ProcessAction(command);    
        });
    }

    async public void ProcessAction(string command)
    {
        try
        {
            Console.WriteLine("NORNENIAWebViewPage - InvokeAction Called: {0}", command);
            // The command text never changes what happens here; it is only logged before the pop.
            await Navigation.PopAsync();
            Console.WriteLine("PopAsync webview");
        }
        catch (Exception ex)
        {
            Console.WriteLine("Exception - {0}", ex);
        }
    }
}
