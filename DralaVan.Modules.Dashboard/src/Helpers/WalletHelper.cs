/*
 * Opens one of two wallet features, earned-wage access or the pay card, by sending the user to a
 * web view page with a redirect URL. LaunchWalletByPrivilege picks a feature from the access flags
 * and per-feature API error flags; if neither qualifies, it only logs the inputs it used. Each
 * feature reuses its stored link if the link was generated less than 9 minutes ago. Otherwise
 * QuaviVoRedirectOnDemand requests fresh data, writes the data, its timestamp and a cleared error
 * flag into the shared IAppUtil state, and then calls GoToQuaviVo, which reads the URL back from
 * that state. Failures end as alerts or logged events, not as exceptions to the caller.
 */
using DralaVan.Shared.Config;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Views;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Dashboard.Helpers;

public class WalletHelper : IWalletHelper
{
    /// <summary>
    /// Tile keys matched in NavigateToWalletAfterAcknowledgement.
    /// </summary>
    private const string AccessEarnedWages = "AccessEarnedWages";
    private const string ZallariaPayCard = "ZallariaPayCard";
    /// <summary>
    /// Error codes matched against DralaVanErrorCode in GetCustomWalletError.
    /// </summary>
    private const string OnboardingError = "OnboardingClient";
    private const string ApiError = "ApiError";
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly IAlertsHelper _alertsHelper;

    public WalletHelper(IAppSettings appSettings,
            IAppUtil appUtil,
            ILogger logger,
            IActivityIndicator activityIndicator,
            IMobileAuthHcmClient mobileAuthHcmClient,
            IAlertsHelper alertsHelper
        )
    {
        _appUtil = appUtil;
        _appSettings = appSettings;
        _logger = logger;
        _activityIndicator = activityIndicator;
        _mobileAuthHcmClient = mobileAuthHcmClient;
        _alertsHelper = alertsHelper;
    }

    /// <summary>
    /// Earned-wage access wins when both features are granted. An API error flag removes a feature
    /// from the choice, so if the earned-wage flag is set, a user who also holds the wallet or is
    /// enrolled goes to the pay card.
    /// </summary>
    public async Task LaunchWalletByPrivilege()
    {
        if (_appUtil.AuthorizedAccess.HasQuaviVo && !_appUtil.HasEarnedWageAccessApiError)
        {
            await LaunchEarnedWageAccess();
        }
        else if ((_appUtil.AuthorizedAccess.HasZallariaWallet || _appSettings.PayCardRegistrationState == "Enrolled") && !_appUtil.HasPaycardApiError)
        {
            await LaunchPaycard();
        }
        else
        {
            // Every input to the decision is logged, so telemetry shows why neither branch ran; a
            // null registration state is sent as an empty string.
            var eventInfo = new Dictionary<string, string>()
            {
                { "HasQuaviVo", $"{_appUtil.AuthorizedAccess.HasQuaviVo}" },
                { "HasZallariaWallet", $"{_appUtil.AuthorizedAccess.HasZallariaWallet}" },
                { "HasEarnedWageAccessApiError", $"{_appUtil.HasEarnedWageAccessApiError}" },
                { "HasPaycardApiError", $"{_appUtil.HasPaycardApiError}" },
                { "PayCardRegistrationState",  _appSettings.PayCardRegistrationState ?? "" }
            };
            _logger.TrackEvent("Cannot navigate to QuaviVo", eventInfo);

        }
    }

    public async Task LaunchEarnedWageAccess()
    {
        _logger.TrackEvent("User clicked OnDemand Pay");
        // Worked example: a link generated at 10:00 UTC and tapped at 10:05 gives 5 minutes, so
        // the stored link is reused; tapped at 10:12 it gives 12 minutes, so a new link is
        // requested.
        if ((DateTime.UtcNow - _appUtil.EWALinkGeneratedTime).TotalMinutes < 9)
        {
            await GoToQuaviVo(AppFeature.AccessEarnedWages);
        }
        else
        {
            await QuaviVoRedirectOnDemand(AppFeature.AccessEarnedWages);
        }
    }

    public async Task LaunchPaycard()
    {
        if (_appSettings.PayCardRegistrationState == "Enrolled")
        {
            _logger.TrackEvent("User clicked PayCard");
        }
        else
        {
            _logger.TrackEvent("User clicked Apply for PayCard");
        }
        // The pay card path needs wallet data with a status already stored from an earlier
        // response; without it, a generic alert is shown and no request is made.
        if (_appUtil.PayCardWalletUserData?.PayCardWalletStatus is not null)
        {
            if ((DateTime.UtcNow - _appUtil.PaycardLinkGeneratedTime).TotalMinutes < 9)
            {
                await GoToQuaviVo(AppFeature.PayCard);
            }
            else
            {
                await QuaviVoRedirectOnDemand(AppFeature.PayCard);
            }
        }
        else
        {
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
    }

    /// <summary>
    /// tileClicked must equal one of the two tile constants; any other value shows an error alert.
    /// </summary>
    public async Task NavigateToWalletAfterAcknowledgement(string tileClicked)
    {
        switch (tileClicked)
        {
            case AccessEarnedWages:
                await LaunchEarnedWageAccess();
                break;
            case ZallariaPayCard:
                await LaunchPaycard();
                break;
            default:
                await _alertsHelper.DisplayAlertAsync("Error", "UnknownError", "AlertOk");
                break;
        }
    }

    public void LogQuaviVoError(string message, QuaviVoErrorResponseModel error = null)
    {
        // Exceptions thrown while building or sending the event are reported instead of
        // propagating to the caller.
        try
        {
            if (error != null)
            {
                var eventInfo = new Dictionary<string, string>()
                    {
                        { "ApiErrorCode", error.ApiErrorCode},
                        { "ApiErrorString", error.ApiErrorString},
                        { "AdditionalData", error.AdditionalData}
                    };
                _logger.TrackEvent(message, eventInfo);
            }
            else
            {
                _logger.TrackEvent(message);
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    /// <summary>
    /// Only the earned-wage feature distinguishes the onboarding code. Every other code, a null
    /// error and every other feature map to the generic text.
    /// </summary>
    public string GetCustomWalletError(AppFeature feature, QuaviVoErrorResponseModel error)
    {
        if (feature == AppFeature.AccessEarnedWages)
        {
            switch (error?.DralaVanErrorCode)
            {
                case OnboardingError:
                    return TextHelper.GetText("EWAOnboardingError");
                case ApiError:
                default:
                    return TextHelper.GetText("QuaviVoError");
            }
        }
        return TextHelper.GetText("QuaviVoError");
    }

    private async Task QuaviVoRedirectOnDemand(AppFeature feature)
    {
        try
        {
            // Indicator changes go through the application dispatcher here, before and after the
            // request.
            Application.Current.Dispatcher.Dispatch(() =>
            {
               _activityIndicator?.ShowActivityIndicator();
            });
            var service = _mobileAuthHcmClient.CreateService<INextPayDate>();

            // ID and Type tell the service which wallet is asked for: 1 for the pay card, 2 for
            // earned wages. Any other feature leaves UserType at its defaults.
            var userType = new UserType();
            if (feature == AppFeature.PayCard)
            {
                userType.ID = 1;
                userType.Type = "PayCardWalletUser";
            }
            else if (feature == AppFeature.AccessEarnedWages)
            {
                userType.ID = 2;
                userType.Type = "AccessEarnedUser";
            }
            QuaviVoRequestModel requestForWithdrawalOdp = new()
            {
                ZallariaUserId = _appUtil.UserInfo.UserId,
                UniqueUserId = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId).ToString(),
                FirstName = _appUtil.UserInfo.FirstName,
                LastName = _appUtil.UserInfo.LastName,
                Email = _appUtil.UserInfo.EmailAddress,
                EmployerID = _appUtil.SelectedClient.ClientId,
                UserType = userType,
            };
            // If this call throws, the catch below hides the indicator and only logs, so no alert
            // is shown.
            var requestResponse = await service.GetQuaviVoInformationTask(requestForWithdrawalOdp);
            Application.Current.Dispatcher.Dispatch(() =>
            {
                _activityIndicator?.HideActivityIndicator();
            });
            if (requestResponse.IsSuccessStatusCode)
            {
                QuaviVoResponseModel responseData = await ServiceHelper<QuaviVoResponseModel>.ReadResponse(requestResponse);
                // A success without a connect link is treated as an error. It returns before the
                // state updates below, so stored data and timestamps stay unchanged and the next
                // tap requests again.
                if (string.IsNullOrEmpty(responseData.ConnectLink))
                {
                    await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
                    return;
                }
                if (requestResponse != null)
                {
                    if (responseData.PayCardWalletStatus == "Enrolled")
                    {
                        _logger.TrackEvent("Registered PayCard User");
                    }
                    if (responseData.Status == "Enrolled")
                    {
                        _logger.TrackEvent("Registered EWA User");
                    }
                }
                // Storing the response and its time is what lets a tap within the next 9 minutes
                // skip this request; clearing the error flag makes the feature eligible again in
                // LaunchWalletByPrivilege.
                if (feature == AppFeature.PayCard)
                {
                    _appUtil.PayCardWalletUserData = responseData;
                    _appUtil.PaycardLinkGeneratedTime = DateTime.UtcNow;
                    _appUtil.HasPaycardApiError = false;
                }
                if (feature == AppFeature.AccessEarnedWages)
                {
                    _appUtil.AccessEarnedUserData = responseData;
                    _appUtil.EWALinkGeneratedTime = DateTime.UtcNow;
                    _appUtil.HasEarnedWageAccessApiError = false;
                }
                // GoToQuaviVo reads the URL from the data stored just above, so this call must
                // follow those assignments.
                await GoToQuaviVo(feature);
            }
            else
            {
                // The error body's ApiErrorString is shown as the alert message when present;
                // otherwise generic localized text is used.
                var error = await ServiceHelper<QuaviVoErrorResponseModel>.ReadResponse(requestResponse);
                if (error is not null && !string.IsNullOrEmpty(error.ApiErrorString))
                {
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), error.ApiErrorString, TextHelper.GetText("Ok"));
                }
                else
                {
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                }

            }

        }
        catch (Exception ex)
        {
            // Called directly here, not through the dispatcher as on the success path.
            _activityIndicator?.HideActivityIndicator();
            _logger.ReportError("Error navigating to Ondemand Pay - " + ex.Message);
        }
    }

    private async Task GoToQuaviVo(AppFeature feature)
    {
        // The pay card uses PayCardWalletURL, and every other feature uses ConnectLink. If the
        // stored data object is null, the page receives a null RedirectURL.
        var redirectURL = feature == AppFeature.PayCard ? _appUtil.PayCardWalletUserData?.PayCardWalletURL : _appUtil.AccessEarnedUserData?.ConnectLink;
        var navigationParameter = new Dictionary<string, object>
        {
            { "RedirectURL", redirectURL}
        };
        try
        {
            // Navigation exceptions are reported, not rethrown, so callers cannot tell whether the
            // page opened.
            await Shell.Current.GoToAsync($"{nameof(NORNENIAWebViewPage)}", navigationParameter);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
