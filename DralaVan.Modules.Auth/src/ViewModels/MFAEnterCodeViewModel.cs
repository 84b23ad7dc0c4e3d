/*
 * Handles the screen where a user enters a multi-factor authentication code. Shell navigation
 * query parameters fill the session id, chosen delivery option, delivery target, prior response
 * and user name. OnNavigatedTo marks the app as on this screen and uses the option to pick which
 * instruction block is visible. SubmitMFACode checks the code and sends it with the session id to
 * the authentication service. On success, ActiveClientPermissions stores credentials and picks a
 * client, MFA details are saved to settings, the user is set and navigation continues. Failures
 * become localized alerts through HandleMeaningfulError or HandleLoginErrorMessage.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Auth.Enums;
using DralaVan.Modules.Auth.Helpers;
using DralaVan.Modules.Auth.Models;
using DralaVan.Modules.Auth.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Security;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Auth.ViewModels;

[QueryProperty(nameof(SessionId), "SessionId")]
[QueryProperty(nameof(SelectedOption), "SelectedOption")]
[QueryProperty(nameof(CodeToDeliverTo), "CodeToDeliverTo")]
[QueryProperty(nameof(MFAResponseData), "MFAResponseData")]
[QueryProperty(nameof(AlreadyHaveCode), "AlreadyHaveCode")]
[QueryProperty(nameof(LoginUserName), "LoginUserName")]
public partial class MFAEnterCodeViewModel : ViewModelBase
{
    /// <summary>
    /// Values compared against SelectedOption; GoogleAuth also sets the final flag passed to
    /// ValidateMFA.
    /// </summary>
    const string _googleAuth = "GoogleAuth";
    const string _voice = "VOICE";
    const string _sms = "SMS";
    const string _email = "Email";
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly ILogger _logger;
    private readonly IHcmClient _hcmClient;
    private readonly IAccessCredentialsMaintainer _tokenMaintainer;
    private readonly IAppConfiguration _appConfig;
    private readonly ILoginHelper _loginHelper;

    /// <summary>
    /// Each ObservableProperty field generates a bindable property with the underscore removed and
    /// the first letter capitalized, which the QueryProperty names above must match.
    /// </summary>
    [ObservableProperty] private string _loginUserName;
    [ObservableProperty] private bool _isGoogleAuthBlockVisible;
    [ObservableProperty] private bool _isEmailBlockVisible;
    [ObservableProperty] private bool _isTextOrCallBlockVisible;
    [ObservableProperty] private string _sessionId;
    [ObservableProperty] private string _selectedOption;
    [ObservableProperty] private string _codeToDeliverTo;
    /// <summary>
    /// Generates the property MFAResponseData, filled from the "MFAResponseData" navigation
    /// parameter.
    /// </summary>
    [ObservableProperty] private MFAResponse _MFAResponseData;
    [ObservableProperty] private string _mfaCodeValue;
    [ObservableProperty] private bool _isRememberDeviceToggled;
    [ObservableProperty] private bool _alreadyHaveCode;
    public MFAEnterCodeViewModel(
        IAppUtil appUtil,
        IAppSettings appSettings,
        IAlertsHelper alertsHelper,
        ILogger logger,
        IHcmClient hcmClient,
        IAccessCredentialsMaintainer tokenMaintainer,
        IAppConfiguration appConfig,
        ILoginHelper loginHelper,
        IActivityIndicator activityIndicator)
    {
        _appUtil = appUtil;
        _appSettings = appSettings;
        _alertsHelper = alertsHelper;
        _activityIndicator = activityIndicator;
        _logger = logger;
        _hcmClient = hcmClient;
        _tokenMaintainer = tokenMaintainer;
        _appConfig = appConfig;
        _loginHelper = loginHelper;
        // Remember-device starts on; its value is written to settings only after the server
        // accepts the code.
        IsRememberDeviceToggled = true;
    }

    [RelayCommand]
    public async Task Logout()
    {
        // Leaves the MFA flow entirely and returns to the login page.
        await _appUtil.ShowLoginPage();
    }

    [RelayCommand]
    private async Task SubmitMFACode()
    {
        // Rejects blank codes and codes shorter than 6 characters before any network call; "12345"
        // gets the InvalidCode alert, while longer codes are sent unchanged.
        if (string.IsNullOrWhiteSpace(MfaCodeValue) || MfaCodeValue.Length < 6)
        {
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), TextHelper.GetText("InvalidCode"), TextHelper.GetText("Ok"));
            return;
        }
        // There is no finally block, so every branch below hides the indicator itself before
        // showing an alert or navigating.
        _activityIndicator.ShowActivityIndicator();
        try
        {
            var service = _hcmClient.CreateService<IAuthentication>();
            // The final argument is true only when the chosen option is GoogleAuth; SMS, VOICE and
            // Email all send false.
            var response = await service.ValidateMFA(new(), SessionId, MfaCodeValue, "YOUR_CLIENT_ID", "YOUR_CLIENT_SECRET", SelectedOption == _googleAuth);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // The parsed result is stored on _appUtil before IsSuccess is checked, so a
                // rejected result is also kept there.
                var auth = await ServiceHelper<AuthResult>.ReadResponse(response);
                _appUtil.AuthResult = auth;
                if (auth.IsSuccess)
                {
                    // ActiveClientPermissions saves the access credentials before checking
                    // privileges, so they are stored even when loginResult fails.
                    var loginResult = await ActiveClientPermissions(auth);
                    // These settings are written whether or not a usable client was found.
                    _appSettings.UsernameForMFA = LoginUserName;
                    _appSettings.SessionIdForMFA = SessionId;
                    _appSettings.RememberDeviceForMFA = IsRememberDeviceToggled;
                    if (loginResult.Success)
                    {
                        _logger.TrackEvent("User Logged In with MFA");          
                        // The current user is set before the indicator is hidden and before
                        // NavigateAfterLogin runs.
                        await _loginHelper.SetCurrentUser(auth, LoginUserName);
                        _activityIndicator.HideActivityIndicator();
                        await _loginHelper.NavigateAfterLogin(true);
                    }
                    else
                    {
                        _activityIndicator.HideActivityIndicator();
                        await HandleLoginErrorMessage(loginResult);
                    }
                }
                else
                {
                    // A rejected code clears any stored credentials before the user is told why.
                    _tokenMaintainer.ClearStoredCredentials();
                    _activityIndicator.HideActivityIndicator();
                    // A server error code is shown as its specific message; without one, the
                    // generic InvalidCode alert is used.
                    if (auth.ErrorResponse != null && auth.ErrorResponse.ErrorCode != null)
                    {
                        await HandleMeaningfulError(auth.ErrorResponse.ErrorCode);
                        return;
                    }
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), TextHelper.GetText("InvalidCode"), TextHelper.GetText("Ok"));
                }
            }
            else if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
                await response.Content.ReadAsStringAsync();
                _activityIndicator.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), TextHelper.GetText("InvalidCode"), TextHelper.GetText("Ok"));
            }
            else
            {
                // Any status other than OK or BadRequest is reported as an unknown error.
                _activityIndicator.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
            }
        }
        catch (Exception ex)
        {
            // Exceptions from the service call, parsing or later steps are reported, then shown as
            // the same unknown-error alert.
            _logger.ReportException(ex);
            _activityIndicator.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
    }

    [RelayCommand]
    private async Task BackToVerificationMethod()
    {
        // ".." pops back to the previous page so the user can choose another verification method.
        await Shell.Current.GoToAsync("..");
    }

    /// <summary>
    /// Maps a server error code to a localized alert. Blank or unrecognized codes fall back to
    /// ProfileRetrievalError. The PasswordExpired, SecurityQuestions and SsoSyncUpRequired prompts
    /// ask a two-button question and only log a tracking event when the user accepts; nothing else
    /// happens in this method.
    /// </summary>
    public async Task HandleMeaningfulError(string errorCode, string? errorDescription = null)
    {
        if (string.IsNullOrWhiteSpace(errorCode))
        {
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("ProfileRetrievalError"), TextHelper.GetText("Ok"));
            return;
        }

        switch (errorCode)
        {
            case "PasswordExpired":
                var passwordExpiredPrompt = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"),
                     TextHelper.GetText("PasswordExpired"),
                     TextHelper.GetText("Yes"), TextHelper.GetText("No"));

                if (passwordExpiredPrompt)
                {
                    _logger.TrackEvent($"Password Expired User Clicked Changed Password");
                }

                break;
            case "SecurityQuestions":
                var securityQuestionsPrompt = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"),
                    TextHelper.GetText("SecurityQuestions"),
                    TextHelper.GetText("Yes"), TextHelper.GetText("No"));

                if (securityQuestionsPrompt)
                {
                    _logger.TrackEvent("User Clicked Update Security Questions");
                }
                break;
            case "LoginInfoBlank":
            // Both blank and invalid login info show the same InvalidCredentials text.
            case "LoginInfoInvalid":
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("InvalidCredentials"), TextHelper.GetText("Ok"));
                break;
            case "AccountLocked":
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("AccountLocked"), TextHelper.GetText("Ok"));
                break;
            case "AccountDisabled":
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("AccountDisabled"), TextHelper.GetText("Ok"));
                break;
            case "SsoLoginRequired":
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("SsoLoginRequired"), TextHelper.GetText("Ok"));
                break;
            case "SsoSyncUpRequired":
                var ssoSyncUpPrompt = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("UpgradeToSSO"),
                    TextHelper.GetText("SsoSyncUpRequired"),
                    TextHelper.GetText("Next"), TextHelper.GetText("Cancel"));
                if (ssoSyncUpPrompt)
                {
                    _logger.TrackEvent("User Clicked Update SsoSync");
                }
                break;
            case "AdhocMessage":
                // Shows the caller's description as-is; SubmitMFACode passes no description, so
                // from there it is null.
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), errorDescription, TextHelper.GetText("Ok"));
                break;
            default:
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("ProfileRetrievalError"), TextHelper.GetText("Ok"));
                break;
        }
    }

    #region Private Methods

    /// <summary>
    /// Turns a failed LoginResult into an alert. A null FailureInfo, which is what
    /// ActiveClientPermissions produces when no privileges exist, shows ProfileRetrievalError. Any
    /// reason without a matching case leaves the switch without showing an alert.
    /// </summary>
    private async Task HandleLoginErrorMessage(LoginResult result)
    {
        if (result.FailureInfo == null)
        {
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("ProfileRetrievalError"), TextHelper.GetText("Ok"));
            return;
        }

        switch (result.FailureInfo.FailureReason)
        {
            case LoginFailureReason.UnknownFailure:
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                break;
            case LoginFailureReason.InvalidCredentials:
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("InvalidCredentials"), TextHelper.GetText("Ok"));
                break;
            // Having no active clients and having no clients with mobile access show the same
            // ProfileRetrievalError text.
            case LoginFailureReason.NoActiveClients:
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("ProfileRetrievalError"), TextHelper.GetText("Ok"));
                break;
            case LoginFailureReason.NoClientsWithMobileAccess:
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("ProfileRetrievalError"), TextHelper.GetText("Ok"));
                break;
        }
    }

    /// <summary>
    /// Builds the login outcome from a successful auth result. Credentials are stored first in
    /// every case. An empty or null privilege list returns Success false with no FailureInfo.
    /// Otherwise the first privilege entry supplies both the access permissions and the selected
    /// client, and Clients is a copy of ActiveClients.
    /// </summary>
    public async Task<LoginResult> ActiveClientPermissions(AuthResult auth)
    {
        var result = new LoginResult();

        _tokenMaintainer.UpdateStoredCredentials(auth.Access_Credentials);

        if (auth.ClientPrivileges is null || !auth.ClientPrivileges.Any())
        {
            result.Success = false;
            return result;
        }

        result.Success = true;
        result.Clients = auth.ActiveClients.ToList();
        // With several privilege entries, only index 0 is used; for example, with entries for
        // clients A and B, client A is selected.
        result.AccessPermissions = auth.ClientPrivileges[0].AuthorizedAccess;
        result.SelectedClient = auth.ClientPrivileges[0].Client;
        // Password-expiry state is built from the auth result and the app settings.
        result.PasswordIsExpiring = new PasswordExpiring(auth, _appSettings);
        return result;
    }

    #endregion

    public void OnNavigatedFrom()
    {
        // Clears the MFA-screen flag when the page is left, pairing with OnNavigatedTo.
        _appUtil.OnMFAScreen = false;
    }

    public void OnNavigatedTo()
    {
        // Marks the app as on the MFA screen and no longer on the login screen.
        _appUtil.OnLoginScreen = false;
        _appUtil.OnMFAScreen = true;
        // At most one block becomes visible: "GoogleAuth" shows the authenticator block, "Email"
        // the email block, and "SMS" or "VOICE" share the text-or-call block. Any other value,
        // including null, hides all three.
        IsGoogleAuthBlockVisible = SelectedOption == _googleAuth;
        IsEmailBlockVisible = SelectedOption == _email;
        IsTextOrCallBlockVisible = SelectedOption == _sms || SelectedOption == _voice;
    }
}
