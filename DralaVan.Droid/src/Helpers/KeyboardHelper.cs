/*
 * Hides the soft keyboard for the current activity. It asks the input method manager to hide input
 * for the focused view's window, then clears focus from the window's decor view so no field keeps
 * focus.
 */
using DralaVan.Shared.PlatformInterfaces;
using Microsoft.Maui.ApplicationModel;

namespace DralaVan.Droid.Helpers
{
    public class KeyboardHelper : IKeyboardHelper
    {
        public void HideKeyboard()
        {
            // Works only when there is a current activity; otherwise nothing happens.
            var context = Platform.CurrentActivity;
            var inputMethodManager = context.GetSystemService(Android.Content.Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
            // Both conditions must hold: the service lookup has to yield an InputMethodManager,
            // and the context has to be an Activity because the window token and the window come
            // from it.
            if (inputMethodManager != null && context is Android.App.Activity)
            {
                var activity = context as Android.App.Activity;
                // With no focused view the token is null, and it is still passed on to the hide
                // call.
                var token = activity.CurrentFocus?.WindowToken;
                inputMethodManager.HideSoftInputFromWindow(token, Android.Views.InputMethods.HideSoftInputFlags.None);

                activity.Window.DecorView.ClearFocus();
            }
        }       
    }
}
