using System.Net;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Utilities;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.TasksAndNotifications.Helpers;

/// <summary>
/// The end of a task's submit, alike for every task screen: the request is sent under the spinner;
/// an OK shows the success toast, tracks the event and goes back to the task list to refresh it;
/// anything else shows the error alert (no connection, the server's refusal, or an unknown error).
/// </summary>
internal static class TaskCompletionHelper
{
    internal static async Task SendAsync(Func<Task<HttpResponseMessage>> send, string trackedEvent,
        IActivityIndicator activityIndicator, IToast toastHelper, ILogger logger, IAlertsHelper alertsHelper)
    {
        try
        {
            activityIndicator?.ShowActivityIndicator();
            var response = await send();
            activityIndicator?.HideActivityIndicator();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                toastHelper.ShowToast(TextHelper.GetText("MarkCompletedSuccess"), true, true);
                logger.TrackEvent(trackedEvent);
                await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "RefreshTasks", true } });
                return;
            }
            await alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("TaskCompletionError"), ResourceHelper.GetText("Ok"));
        }
        catch (AppNetworkError ex)
        {
            logger.ReportException(ex);
            await alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            logger.ReportException(ex);
            await alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), ResourceHelper.GetText("Ok"));
        }
        finally
        {
            activityIndicator?.HideActivityIndicator();
        }
    }
}
