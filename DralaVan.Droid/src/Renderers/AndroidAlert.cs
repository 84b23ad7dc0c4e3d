/*
 * Shows a native Android alert dialog with up to three buttons on the current activity and turns
 * the user's choice into an awaitable string. Each button's handler completes one shared
 * TaskCompletionSource with that button's own label, so callers compare the returned text against
 * the labels they passed in.
 */
using Android.App;
using Android.Content;
using DralaVan.Shared.Interfaces;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace DralaVan.Droid.Renderers
{
    public class AndroidAlert : IAlert
    {
        public Task<string> DisplayAlert(string title, string message, string firstButton, string secondButton, string thirdButton, string fourthButton)
        {
            // The caller's await finishes only when a button or a cancel completes this source.
            var taskCompletion = new TaskCompletionSource<string>();

            AlertDialog.Builder alert = new AlertDialog.Builder(Platform.CurrentActivity);
            alert.SetTitle(title);
            alert.SetMessage(message);

            alert.SetPositiveButton(firstButton, (senderAlert, args) =>
            {
                taskCompletion.SetResult(firstButton);
            });

            alert.SetNegativeButton(secondButton, (senderAlert, args) =>
            {
                taskCompletion.SetResult(secondButton);
            });

            alert.SetNeutralButton(thirdButton, (senderAlert, args) =>
            {
                taskCompletion.SetResult(thirdButton);
            });

            var dialog = alert.Create();
            // Dismissing the dialog without a button (back, or a tap outside) answers as the second
            // button, the negative one.
            if (dialog != null)
                dialog.CancelEvent += (sender, args) => taskCompletion.TrySetResult(secondButton);
            dialog?.Show();

            return taskCompletion.Task;
        }
    }
}
