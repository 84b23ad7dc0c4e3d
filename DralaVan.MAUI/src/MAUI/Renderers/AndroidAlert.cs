/*
 * Shows a native dialog with up to three buttons and returns a task that completes with the text
 * of the button the user picked.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.Interfaces;
using System.Threading.Tasks;

namespace DralaVan.MAUI.Renderers
{
    public class AndroidAlert : IAlert
    {
        public Task<string> DisplayAlert(string title, string message, string firstButton = "",
            string secondButton = "",
            string thirdButton = "",
            string fourthButton = "")
        {
            // The dialog callbacks complete this source; callers await its task rather than
            // blocking.
            var taskCompletion = new TaskCompletionSource<string>();

            var dialog = new AlertDialog.Builder(Platform.CurrentActivity);

            dialog.SetTitle(title);
            dialog.SetMessage(message);

            // Dismissing the dialog without a button (back, or a tap outside) answers as the second
            // button, the negative one.
            dialog.SetPositiveButton(firstButton, (senderAlert, args) => taskCompletion.SetResult(firstButton));

            dialog.SetNegativeButton(secondButton, (senderAlert, args) => taskCompletion.SetResult(secondButton));

            dialog.SetNeutralButton(thirdButton, (senderAlert, args) => taskCompletion.SetResult(thirdButton));

            var alertDialog = dialog.Create();
            if (alertDialog != null)
                alertDialog.CancelEvent += (sender, args) => taskCompletion.TrySetResult(secondButton);
            alertDialog?.Show();

            return taskCompletion.Task;
        }
    }
}
