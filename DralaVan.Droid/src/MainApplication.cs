/*
 * Application class that sets up Xamarin.Essentials when the process starts. The IntPtr
 * constructor lets the runtime build the managed object for the Java instance that Android
 * creates.
 */
using Android.App;
using Android.Runtime;
using Xamarin.Essentials;

namespace DralaVan.Droid
{
    [Application(Theme = "@style/MainTheme")]
    public class MainApplication : Application
    {
        public MainApplication(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            Xamarin.Essentials.Platform.Init(this);
        }
    }
}
