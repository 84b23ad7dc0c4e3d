/*
 * Shows a two-second snackbar anchored to the current activity's content view. Before showing it,
 * every TextView up to two levels inside the snackbar's view is adjusted for single-line or
 * multi-line text. The background color then comes from the success and warning flags. All views,
 * colors and the density used for the height conversion come from Platform.CurrentActivity, so a
 * current activity is required.
 */
using Android.Graphics;
using Android.Widget;
using Google.Android.Material.Snackbar;
using Android.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;

namespace DralaVan.Droid.Implementations
{
    public class Toast : IToast
    {
        public Toast()
        {

        }

        void IToast.ShowToast(string toastMessage, bool isSuccess, bool isSingleLine, bool isWarning)
        {
            var view = Platform.CurrentActivity.FindViewById(global::Android.Resource.Id.Content);
            // The int argument is a custom duration in milliseconds, not one of the snackbar's
            // LENGTH constants.
            Snackbar snackBar = Snackbar.Make(view, toastMessage, 2000);
            var snackBarView = (ViewGroup)snackBar.View;
            // Only direct children and grandchildren are searched; deeper TextViews are left as
            // they are.
            for (var i = 0; i < snackBarView.ChildCount; i++)
            {
                var child = snackBarView.GetChildAt(i);
                if (child is ViewGroup)
                {
                    var childViewGroup = child as ViewGroup;
                    for (var j = 0; j < childViewGroup.ChildCount; j++)
                    {
                        ConfigureTextView(childViewGroup.GetChildAt(j), isSingleLine);
                    }
                }
                else
                {
                    ConfigureTextView(child, isSingleLine);
                }
            }

            Color backgroundColor;
            // Success takes priority: isSuccess true gives green even when isWarning is also true.
            // Otherwise a warning gives yellow and anything else gives red.
            if (isSuccess)
            {
                backgroundColor = ResourceHelper.GetColor("Green400").ToAndroid();
            }
            else
            {
                if (isWarning)
                {
                    backgroundColor = ResourceHelper.GetColor("Yellow400").ToAndroid();
                }
                else
                {
                    backgroundColor = ResourceHelper.GetColor("Red400").ToAndroid();
                }               
            }

            snackBar.View.SetBackgroundColor(backgroundColor);
            snackBar.Show();
        }

        /// <summary>
        /// Views that are not TextViews are ignored. Multi-line mode lets the text wrap, while
        /// single-line mode leaves wrapping alone and fixes the height at 55dp.
        /// </summary>
        void ConfigureTextView(View view, bool isSingleLine)
        {
            var textView = view as TextView;
            if (textView != null)
            {
                if (!isSingleLine)
                {
                    textView.SetSingleLine(false);
                }
                else
                {
                    textView.SetHeight(ConvertDptoPixels(55));
                }
            }
        }

        /// <summary>
        /// Converts density-independent pixels to pixels for the current display and truncates the
        /// result. For example, 55dp at a density of 2.75 gives 151.25, which is returned as 151.
        /// </summary>
        int ConvertDptoPixels(float dp)
        {
            var denstity = (int)global::Android.Util.TypedValue.ApplyDimension( global::Android.Util.ComplexUnitType.Dip,dp,Platform.CurrentActivity.Resources.DisplayMetrics);
            return denstity;
        }
    }
}
