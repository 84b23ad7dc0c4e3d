/*
 * Turns a one-shot Android value callback into an awaitable Task<string>. The caller awaits
 * JsResult, and OnReceiveValue completes that task with the decoded value or with the parse error.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Handlers.Compatibility;
using WebView = Android.Webkit.WebView;

public class JavascriptResult : Java.Lang.Object, Android.Webkit.IValueCallback
{
    private System.Threading.Tasks.TaskCompletionSource<string> source;

    public System.Threading.Tasks.Task<string> JsResult
    {
        get
        {
            return source.Task;
        }
    }

    public JavascriptResult()
    {
        source = new System.Threading.Tasks.TaskCompletionSource<string>();
    }

    public void OnReceiveValue(Java.Lang.Object result)
    {
        try
        {
            // The callback hands over the value as JSON text, so a JavaScript string arrives
            // quoted and is unquoted here; JSON null gives a null result.
            var res = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(result.ToString());
            source.SetResult(res);
        }
        catch (Exception ex) { source.SetException(ex); }
    }
}
