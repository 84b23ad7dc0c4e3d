using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using DralaVan.Shared.PlatformInterfaces;
using Xamarin.Essentials;
using Activity = Android.App.Activity;
using AlertDialog = Android.App.AlertDialog;

namespace DralaVan.Droid.Implementations
{
    /// <summary>
    /// Shows one shared non-cancelable overlay dialog with a transparent background, built once per
    /// activity and reused.
    /// </summary>
    public class ActivityIndicator : IActivityIndicator
    {
        AlertDialog.Builder _alertBuilder;
        AlertDialog _alertDialog;
        Activity _dialogActivity;

        public void ShowActivityIndicator()
        {
            // The dialog is built on first use and tied to the activity current at that time;
            // later calls reuse it while that activity is still current.
            if (_alertDialog == null || _dialogActivity != Platform.CurrentActivity)
            {
                _alertBuilder = new AlertDialog.Builder(Platform.CurrentActivity);
                Activity activity = Platform.CurrentActivity;
                _dialogActivity = activity;
                View view = activity.LayoutInflater.Inflate(Resource.Layout.ActivityIndicatorLayout, null, false);
                _alertBuilder.SetView(view);
                _alertBuilder.SetCancelable(false);

                _alertDialog = _alertBuilder.Create();
                // Transparent window so only the inflated layout shows, not the default dialog
                // frame.
                _alertDialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            }
            _alertDialog.Show();
        }

        public void HideActivityIndicator()
        {
             // Hide keeps the dialog for reuse; calling before any show does nothing.
             _alertDialog?.Hide();
        }

        /// <summary>
        /// Dispose of the returned object to hide the overlay, e.g. in a using block around a long
        /// call.
        /// </summary>
        public System.IDisposable UseActivityIndicator()
        {
            ShowActivityIndicator();
            // The hider holds the dialog built just above, so it cannot be null here.
            return new ActivityIndicatorHider(_alertDialog);
        }

        class ActivityIndicatorHider : System.IDisposable
        {
            readonly Android.App.AlertDialog _alertDialog;

            public ActivityIndicatorHider(AlertDialog alertDialog)
            {
                _alertDialog = alertDialog;
            }

            public void Dispose()
            {
                _alertDialog.Hide();
            }
        }
    }
}
