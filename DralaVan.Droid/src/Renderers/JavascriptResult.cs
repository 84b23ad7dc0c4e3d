/*
 * Bridges Android's JavaScript evaluation callback to a .NET Task: the WebView calls
 * OnReceiveValue with the script's result as JSON text, and this completes JsResult with it.
 */
using Android.Webkit;
using Java.Lang;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;


namespace DralaVan.Droid.Renderers
{
    public class JavascriptResult : Java.Lang.Object, IValueCallback
    {
        private TaskCompletionSource<string> source;

        public Task<string> JsResult => source.Task;

        public JavascriptResult()
        {
            source = new TaskCompletionSource<string>();
        }

        public void OnReceiveValue(Java.Lang.Object result)
        {
            try
            {
                var jsonstring = ((Java.Lang.String)result).ToString();
                // A string result arrives as quoted JSON, so deserializing strips the quotes and
                // escapes; a failed cast or parse faults JsResult instead.
                var data = JsonConvert.DeserializeObject<string>(jsonstring);
                source.SetResult(data);
            }
            catch (System.Exception ex)
            {
                source.SetException(ex);
            }
        }
    }
}
