/*
 * Declares a toast message with success, single-line (default true) and warning (default false)
 * options.
 */
namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IToast
    {
        void ShowToast(string toastMessage, bool isSuccess, bool isSingleLine = true, bool isWarning = false);
    }
}
