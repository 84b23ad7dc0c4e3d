/*
 * Switches the current activity's status bar between a transparent color and a fixed semi-opaque
 * color. Nothing happens below API level 21.
 */
using Android.Graphics;
using Android.OS;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.PlatformInterfaces;
using Color = Android.Graphics.Color;

namespace DralaVan.Droid.Implementations
{
    public class StatusBar : IStatusBar
    {
        public void StatusBarTranslucent(bool translucent)
        {
            // Check if the Android SDK version is at least Lollipop
            if ((int)Build.VERSION.SdkInt < 21) return;

            var window = Platform.CurrentActivity.Window;

            if (!translucent)
            {
                // A status bar color is only drawn by the window when it draws the system bar
                // backgrounds.
                window.AddFlags(global::Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
                // The first argument is alpha, so 68 out of 255 leaves the bar mostly see-through.
                window.SetStatusBarColor(Color.Argb(68, 118, 55, 17));
            }
            else
            {
                window.SetStatusBarColor(Color.Transparent);
            }
        }
    }
}
