using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.MyProfile.Helpers;

/// <summary>
/// The end of a profile change, alike for its screens: the request is sent (under the spinner when
/// one is given); when it succeeded, by the caller's rule, the success toast shows and what follows
/// runs (back to the refreshed page, or the list reloaded); otherwise the error alert shows (no
/// connection, or an unknown error).
/// </summary>
internal static class ProfileChangeHelper
{
    internal static async Task SendAsync(Func<Task<bool>> send, string successTextKey, Func<Task> onSuccess,
        IActivityIndicator activityIndicator, IToast toastHelper, IAlertsHelper alertsHelper, ILogger logger)
    {
        try
        {
            activityIndicator?.ShowActivityIndicator();
            if (await send())
            {
                toastHelper.ShowToast(TextHelper.GetText(successTextKey), true);
                await onSuccess();
            }
            else
            {
                await alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
            }
        }
        catch (AppNetworkError)
        {
            await alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            logger.ReportException(ex);
            await alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
        finally
        {
            activityIndicator?.HideActivityIndicator();
        }
    }
}
