/*
 * Requests a partner single sign-on link for an app feature and reports failures to the user.
 * GetSSOLink maps the feature to a partner name, calls the partner service, and then either
 * deserializes the response body or passes the partner name to HandleError. HandleError queues a
 * localized alert on the main thread. The activity indicator is shown at the start of each request
 * and hidden before GetSSOLink returns, whichever path it takes.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Common;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Shared.Helpers
{
    public class SSOHelper: ISSOHelper
    {
        readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        readonly IActivityIndicator _activityIndicator;
        readonly IAlertsHelper _alertsHelper;   
        readonly ILogger _logger;

        public SSOHelper(IMobileAuthHcmClient mobileAuthHcmClient, IActivityIndicator activityIndicator, IAlertsHelper alertsHelper, ILogger logger)
        {
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _activityIndicator = activityIndicator;
            _logger = logger;
            _alertsHelper = alertsHelper;
        }

        /// <summary>
        /// Fetches the single sign-on link for a partner-backed feature. The spinner is hidden on
        /// every path, and null is returned after an alert on any failure.
        /// </summary>
        public async Task<SSOPartnerResponse> GetSSOLink(AppFeature feature)
        {
            // Declared before the try so the catch can pass it to HandleError. If the failure
            // comes before the switch runs, it is still empty and no alert appears.
            string partner = string.Empty;

            try
            {
                _activityIndicator.ShowActivityIndicator();

                ISSOByPartner ssoByPartnerService = _mobileAuthHcmClient.CreateService<ISSOByPartner>();

                // Unmapped features send an empty partner name to the service.
                partner = feature switch
                {
                    AppFeature.LearningManagementSystem or AppFeature.LMS => "litmos",
                    AppFeature.Bswift => "bswift",
                    AppFeature.ATS or AppFeature.RecruitingSettings => "newton",
                    AppFeature.ZallariaTrainingHub => "skilljar",
                    AppFeature.HelpResources => "helpjuice",
                    AppFeature.Retirement or AppFeature.GarvenoRetirementPlan => "garveno",
                    AppFeature.FlockBenefits or AppFeature.GarvenoFlockBenefits => "garvenohandb",
                    _ => string.Empty
                };

                var response = await ssoByPartnerService.GetSSOByPartner(partner);

                // The null-conditional makes a null response count as not OK instead of throwing.
                bool isOk = response?.StatusCode == System.Net.HttpStatusCode.OK;

                if (isOk)
                {
                    // A 200 with a blank body counts as a failure. The body is read again below
                    // for deserializing.
                    isOk = string.IsNullOrWhiteSpace(await response.Content.ReadAsStringAsync()) == false;
                }

                // Any exception while reading or deserializing the body, including malformed JSON,
                // goes to the catch below.
                if (isOk)
                {
                    var ssoResponse =
                        JsonConvert.DeserializeObject<SSOPartnerResponse>(await response.Content.ReadAsStringAsync());
                    _activityIndicator.HideActivityIndicator();
                    return ssoResponse;
                }
                else
                {
                    _activityIndicator.HideActivityIndicator();
                    // The spinner is hidden before the alert is queued.
                    HandleError(partner);
                    return null;
                }
            }
            catch (Exception e)
            {
                _activityIndicator.HideActivityIndicator();
                HandleError(partner);
                // Only exceptions are logged. A non-200 or blank response raises an alert but is
                // not logged.
                _logger.ReportException(e);
                return null;
            }
        }

        /// <summary>
        /// Alerts are raised on the main thread and are fire-and-forget. Only litmos, bswift and
        /// garveno have messages; other partners fail silently.
        /// </summary>
        public void HandleError(string partner)
        {
            try
            {
                // BeginInvokeOnMainThread only queues the lambda, so this try catches failures
                // while scheduling it, not those raised by the alerts themselves.
                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                {
                    // Partner names here must match the strings chosen in GetSSOLink. For example,
                    // the Retirement feature maps to "garveno" and gets the retirement message,
                    // while "garvenohandb" falls through with no alert.
                    switch (partner)
                    {
                        case "litmos":
                            // The alert task is not awaited, so its result and any exception it
                            // holds are not observed here.
                            _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionError"), ResourceHelper.GetText("LMSLoadErrorMessage"), ResourceHelper.GetText("AlertOk"));
                            break;
                        case "bswift":
                            _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionError"), ResourceHelper.GetText("BswiftLoadErrorMessage"), ResourceHelper.GetText("AlertOk"));
                            break;
                        case "garveno":
                            _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionError"), ResourceHelper.GetText("RetirementLoadErrorMessage"), ResourceHelper.GetText("AlertOk"));
                            break;
                    }
                });
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                // GetSSOLink hides the spinner before calling this method, so this hides it a
                // second time.
                _activityIndicator.HideActivityIndicator();
            }
        }
    }
}
