/*
 * Shows a spinner dialog over the current activity, inflated from the activityindicator layout
 * with a transparent window background. The dialog, its builder and the activity they were built
 * for are cached in fields. UseActivityIndicator shows the dialog and returns a disposable that
 * hides it, for wrapping work in a using block.
 */
using Android.App;
using Android.Graphics.Drawables;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using Zallaria.Droid;
using Microsoft.Maui.ApplicationModel;



namespace DralaVan.Droid.Implementations
{
    /// <summary>
    /// Blocking spinner dialog, created on first show and reused while its activity stays current.
    /// </summary>
    public class ZallariaActivityIndicator : IActivityIndicator
    {
        private AlertDialog.Builder? _alertBuilder;
        private AlertDialog? _alertDialog;
        private Activity? _dialogActivity;

        public void ShowActivityIndicator()
        {
            // Built from the current activity; later calls reuse that dialog until the current
            // activity changes.
            if (_alertDialog == null || _dialogActivity != Platform.CurrentActivity)
            {
                var activity = Platform.CurrentActivity;
                _dialogActivity = activity;
                _alertBuilder = new AlertDialog.Builder(activity);
                var progressBar = activity?.LayoutInflater?.Inflate(Resource.Layout.activityindicator, null, false);
                _alertBuilder.SetView(progressBar);
                // Back presses and outside taps cannot dismiss it, so only a hide call closes it.
                _alertBuilder.SetCancelable(false);
                _alertDialog = _alertBuilder.Create();
                _alertDialog.Window?.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            }
            _alertDialog.Show();
        }
        public void HideActivityIndicator()
        { 
            // Hiding keeps the dialog for reuse, and does nothing if no dialog was ever shown.
            _alertDialog?.Hide();
        }
  
        public IDisposable UseActivityIndicator()
        {
            ShowActivityIndicator();
            // The hider captures the dialog current at this call, so disposing it hides that
            // instance even if a later show built a new dialog for another activity.
            return new ActivityIndicatorHider(_alertDialog);
        }
       
        private class ActivityIndicatorHider : IDisposable
        {
            private readonly AlertDialog _alertDialog;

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
