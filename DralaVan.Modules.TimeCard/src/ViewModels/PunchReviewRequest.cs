using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// A manager's answer to a punch under review (missed punch, punch location): the time card
    /// service is called; success shows the done toast and goes back to the refreshed list, a
    /// refusal shows the unknown-error alert, an exception is logged.
    /// </summary>
    internal static class PunchReviewRequest
    {
        public static async Task Send(Func<ITimeCardService, Task<HttpResponseMessage>> call, string doneKey, Func<Task> goBackAndRefresh,
            IAuthenticatedApimClient apimClient, IToast toastHelper, IAlertsHelper alertsHelper, ILogger logger)
        {
            try
            {
                var response = await call(apimClient.CreateService<ITimeCardService>());
                if (response.IsSuccessStatusCode)
                {
                    toastHelper.ShowToast(TextHelper.GetText(doneKey), true);
                    await goBackAndRefresh();
                }
                else
                {
                    await alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("AlertOk"));
                }
            }
            catch (Exception e)
            {
                logger.ReportException(e);
            }
        }
    }
}
