/*
 * Implements the app's toast as a Material Snackbar attached to the current activity's content
 * view. Before showing it, the code searches the snackbar view's children and their direct
 * children for TextViews. When isSingleLine is false it allows multiple lines; when true it fixes
 * the TextView's height at 55 dp. The background colour comes from app resources: green for
 * success, then yellow for warning, and red otherwise.
 */
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using Zallaria.Droid;
using Google.Android.Material.Snackbar;
using AMicrosoft = Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Platform;
using View = Android.Views.View;

namespace DralaVan.Droid.Implementations
{
    public class ZallariaToast : IToast
    {

        public ZallariaToast()
        {

        }

        void IToast.ShowToast(string toastMessage, bool isSuccess, bool isSingleLine, bool isWarning)
        {
            // A positive duration is taken as milliseconds, so the snackbar stays for 2000 ms.
            Snackbar snackbar = Snackbar.Make(AMicrosoft.Platform.CurrentActivity.FindViewById(Android.Resource.Id.Content), toastMessage, 2000);
            ViewGroup viewGroup = (ViewGroup)snackbar.View;
            // Only two levels are searched, so TextViews nested deeper are left unconfigured.
            for (int i = 0; i < viewGroup.ChildCount; ++i)
            {
                View view = viewGroup.GetChildAt(i);
                if (view is ViewGroup)
                {
                    ViewGroup childViewGroup = view as ViewGroup;
                    for (int j = 0; j < childViewGroup.ChildCount; ++j)
                        ConfigureTextView(childViewGroup.GetChildAt(j), isSingleLine);
                }
                else
                    ConfigureTextView(view, isSingleLine);
            }

            Android.Graphics.Color backgroundColor;

            // isSuccess is checked first, so when both flags are set the toast is green.
            if (isSuccess)
            {
                backgroundColor = ResourceHelper.GetColor("Green400").ToPlatform();
            }
            else if (isWarning)
            {
                backgroundColor = ResourceHelper.GetColor("Yellow400").ToPlatform();
            }
            else
            {
                backgroundColor = ResourceHelper.GetColor("Red400").ToPlatform();
            }
            snackbar.View.SetBackgroundColor(backgroundColor);
            snackbar.Show();

        }

        void ConfigureTextView(View view, bool isSingleLine)
        {
            TextView textView = view as TextView;
            if (textView != null)
            {
                if (!isSingleLine)
                {
                    textView.SetSingleLine(false);
                }
                else
                {
                    // The height is set in pixels, so 55 dp is converted first; at density 2.0
                    // this gives 110 px.
                    textView.SetHeight(ConvertDptoPixels(55));
                }
            }
        }

        int ConvertDptoPixels(float dp)
        {
            // ApplyDimension multiplies dp by the display density, and the cast truncates; for
            // example, 55 at density 2.625 gives 144.375, which becomes 144.
            return (int)(TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, AMicrosoft.Platform.CurrentActivity.Resources.DisplayMetrics));
        }
    }
}
