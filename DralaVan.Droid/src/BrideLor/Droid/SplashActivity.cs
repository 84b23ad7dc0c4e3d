/*
 * Launcher activity that starts the main activity as soon as it resumes. Because it is marked
 * NoHistory, Android drops it once it is left, so Back never returns to the splash screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using DralaVan.Droid;

namespace BrideLor.Droid
{
    [Activity(Theme = "@style/MainTheme.Splash", Icon = "@mipmap/app_icon", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class SplashActivity : AppCompatActivity
    {
        protected override void OnResume()
        {
            base.OnResume();

            StartActivity(new Intent(global::Android.App.Application.Context, typeof(MainActivity)));
        }
    }
}
