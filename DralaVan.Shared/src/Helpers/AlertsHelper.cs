using System.Threading.Tasks;
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// Shows dialogs on the current main page, so it needs Application.Current.MainPage to be set.
    /// </summary>
    public class AlertsHelper : IAlertsHelper
    {
        /// <summary>
        /// Asychronous alert box displayed  for the user which takes  where the title message and Cancel button are specific texts defined in  resources.
        /// </summary>
        /// <param name="titleKey">title of the alert</param>
        /// <param name="messageKey">message of the alert</param>
        /// <param name="cancelButtonKey">text of the cancel button</param>
        /// <returns>An awaitable Task</returns>
        public async Task DisplayAlertAsyncWithResourceKeys(string titleKey, string messageKey, string cancelButtonKey)
        {
            var title = ResourceHelper.GetText(titleKey);
            var message = ResourceHelper.GetText(messageKey);
            var cancelButton = ResourceHelper.GetText(cancelButtonKey);

            await Application.Current.MainPage.DisplayAlert(title, message, cancelButton);
        }

        /// <summary>
        ///  Asynchronous alert box displayed  for the user which takes  where the title message Cancel  and Accept buttons are specific texts defined in  resources and returns a boolean value for the option chosen by the user.
        /// </summary>
        /// <param name="titleKey">title of the alert</param>
        /// <param name="messageKey">message of the alert</param>
        /// <param name="acceptButtonKey">text on the accept button</param>
        /// <param name="cancelButtonKey">text on the cancel button</param>
        /// <returns>
        /// return true if accept button is selected otherwise returns false if cancel button is selected
        /// </returns>
        public async Task<bool> DisplayAlertAsyncWithResourceKeys(string titleKey, string messageKey, string acceptButtonKey, string cancelButtonKey)
        {
            var title = ResourceHelper.GetText(titleKey);
            var message = ResourceHelper.GetText(messageKey);
            var acceptButton = ResourceHelper.GetText(acceptButtonKey);
            var cancelButton = ResourceHelper.GetText(cancelButtonKey);

            return await Application.Current.MainPage.DisplayAlert(title, message, acceptButton, cancelButton);
        }

        /// <summary>
        /// Asynchronous action box displayed  for the user in a list format which  returns a string value for the option chosen by the user.
        /// </summary>
        /// <param name="titleKey">Title of the action sheet</param>
        /// <param name="CancelKey">Text on the cancel button</param>
        /// <param name="menuButtonKey">List of the options displayed</param>
        /// <returns>Returns the selected option </returns>
        public async Task<string> DisplayActionSheetAsync(string titleKey, string CancelKey, string[] menuButtonKey)
        {
            // Returns the chosen item, or the cancel text when the user cancels.
            return await Application.Current.MainPage.DisplayActionSheet(titleKey, CancelKey, null, menuButtonKey);
        }

     
        /// <summary>
        /// Asynchronous alert box displayed  for the user where the title, message and Cancel button are specific texts.
        /// </summary>
        /// <param name="title">title of the alert</param>
        /// <param name="message">message of the alert</param>
        /// <param name="cancelButton">text of the cancel button</param>
        /// <returns>An awaitable Task</returns>
        public async Task DisplayAlertAsync(string title, string message, string cancelButton)
        {
            await Application.Current.MainPage.DisplayAlert(title, message, cancelButton);
        }

        /// <summary>
        ///  Asynchronous alert box displayed  for the user where the title, message, Cancel, and Accept buttons are specific texts which returns a boolean value for the option chosen by the user.
        /// </summary>
        /// <param name="title">title of the alert</param>
        /// <param name="message">message of the alert</param>
        /// <param name="acceptButton">text on the accept button</param>
        /// <param name="cancelButton">text on the cancel button</param>
        /// <returns>
        /// return true if accept button is selected otherwise returns false if cancel button is selected
        /// </returns>
        public async Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton)
        {
            return await Application.Current.MainPage.DisplayAlert(title, message, acceptButton, cancelButton);
        }
    }
}
