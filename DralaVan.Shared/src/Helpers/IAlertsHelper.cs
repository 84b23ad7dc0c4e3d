/*
 * Declares alert dialogs in two families: the WithResourceKeys methods take resource keys, and the
 * others take ready text.
 */
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IAlertsHelper
    {
        /// <summary>
        /// The overloads differ by argument count: three strings give a one-button Task, and four
        /// give a Task&lt;bool&gt; for a two-button choice.
        /// </summary>
        public Task DisplayAlertAsyncWithResourceKeys(string titleKey, string messageKey, string cancelButtonKey);

        public Task<bool> DisplayAlertAsyncWithResourceKeys(string titleKey, string messageKey, string acceptButtonKey, string cancelButtonKey);

        public Task DisplayAlertAsync(string title, string message, string cancelButton);

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);

        Task<string> DisplayActionSheetAsync(string titleKey, string CancelKey, string[] menuButtonKey);
    }
}
