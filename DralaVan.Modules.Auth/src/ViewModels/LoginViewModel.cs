using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using DralaVan.Modules.Auth.Enums;
using DralaVan.Modules.Auth.Helpers;
using DralaVan.Modules.Auth.Models;
using DralaVan.Modules.Auth.Services;
using DralaVan.Modules.Auth.Views;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Security;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Auth.ViewModels;

/// <summary>
/// Two-step sign-in: the user name is checked for single sign-on first, then the password is
/// sent. A second factor, when the server asks for one, continues on MFASelectView.
/// </summary>
[QueryProperty(nameof(BioLoginRequested), "BioLogin")]
public partial class LoginViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly ILogger _logger;
    private readonly IHcmClient _hcmClient;
    private readonly IAccessCredentialsMaintainer _tokenMaintainer;
    private readonly ILoginHelper _loginHelper;
    private readonly IAppConfiguration _appConfig;

    [ObservableProperty] private string _userName;
    [ObservableProperty] private string _password;
    [ObservableProperty] private bool _rememberMe;
    [ObservableProperty] private bool _isPasswordSectionVisible;
    [ObservableProperty] private string _loginButtonText;
    [ObservableProperty] private Color _passwordFrameColor;
    [ObservableProperty] private bool _isFingerprintLinkVisible;
    [ObservableProperty] private string _fingerprintTypeImage;
    [ObservableProperty] private string _fingerprintTypeText;
    [ObservableProperty] private bool _isPunchOfflineVisible;
    [ObservableProperty] private string _lastCapturedPunch;
    [ObservableProperty] private bool _isOfflinePunchEnabled;
    [ObservableProperty] private bool _hasPendingPunchesToSync;
    [ObservableProperty] private string _pendingPunchesMessage;
    [ObservableProperty] private string _versionNumber;
    [ObservableProperty] private string _copyrightYear;
    [ObservableProperty] private bool _bioLoginRequested;

    public LoginViewModel(
        IAppUtil appUtil,
        IAppSettings appSettings,
        IAlertsHelper alertsHelper,
        ILogger logger,
        IHcmClient hcmClient,
        IAccessCredentialsMaintainer tokenMaintainer,
        ILoginHelper loginHelper,
        IAppConfiguration appConfig,
        IActivityIndicator activityIndicator)
    {
        _appUtil = appUtil;
        _appSettings = appSettings;
        _alertsHelper = alertsHelper;
        _activityIndicator = activityIndicator;
        _logger = logger;
        _hcmClient = hcmClient;
        _tokenMaintainer = tokenMaintainer;
        _loginHelper = loginHelper;
        _appConfig = appConfig;
        Title = "Login View";
        VersionNumber = AppInfo.VersionString;
        CopyrightYear = DateTime.Now.Year.ToString();
        LoginButtonText = TextHelper.GetText("Continue");
    }

    partial void OnIsPasswordSectionVisibleChanged(bool value)
    {
        LoginButtonText = value ? TextHelper.GetText("SignIn") : TextHelper.GetText("Continue");
    }

    partial void OnRememberMeChanged(bool value)
    {
        _appSettings.RememberMe = value;
    }

    /// <summary>
    /// A changed user name asks for the identity provider again.
    /// </summary>
    partial void OnUserNameChanged(string value)
    {
        IsPasswordSectionVisible = false;
    }

    /// <summary>
    /// Set when TouchIdView comes back after the fingerprint check: the stored user name and the
    /// password TouchIdView put in TempPassword sign in.
    /// </summary>
    partial void OnBioLoginRequestedChanged(bool value)
    {
        if (!value)
            return;
        BioLoginRequested = false;
        UserName = _appSettings.UserName;
        IsPasswordSectionVisible = true;
        Password = _appUtil.TempPassword;
        LoginCommand.Execute(null);
    }

    public void OnNavigatedTo()
    {
        _appUtil.OnLoginScreen = true;
        RememberMe = _appSettings.RememberMe;
        UserName = RememberMe ? _appSettings.UserName : string.Empty;
        Password = string.Empty;
        IsPasswordSectionVisible = false;
        // Biometric sign-in needs the stored user name whose password it keeps.
        IsFingerprintLinkVisible = _appSettings.BiometricAuthenticationEnabled && !string.IsNullOrEmpty(_appSettings.UserName);
        FingerprintTypeImage = "fingerprint";
        FingerprintTypeText = TextHelper.GetText("FingerprintLogin");
    }

    public void OnNavigatedFrom()
    {
        _appUtil.OnLoginScreen = false;
    }

    [RelayCommand]
    private async Task Login()
    {
        if (string.IsNullOrWhiteSpace(UserName))
        {
            await HandleMeaningfulError(MeaningfulErrorCodes.LoginInfoBlank);
            return;
        }

        if (!IsPasswordSectionVisible)
        {
            await CheckIdentityProvider();
            return;
        }

        if (string.IsNullOrEmpty(Password))
        {
            await HandleMeaningfulError(MeaningfulErrorCodes.LoginInfoBlank);
            return;
        }

        await Authenticate();
    }

    [RelayCommand]
    private async Task BioLogin()
    {
        await Shell.Current.GoToAsync(nameof(TouchIdView));
    }

    /// <summary>
    /// Recovering a user name or password is done on the company's web site.
    /// </summary>
    [RelayCommand]
    private async Task ForgotUsername()
    {
        await Launcher.Default.OpenAsync(_appConfig.WebUrl);
    }

    [RelayCommand]
    private async Task ForgotPassword()
    {
        await Launcher.Default.OpenAsync(_appConfig.WebUrl);
    }

    /// <summary>
    /// A user whose company signs in through an identity provider goes to SSOLoginView; any other
    /// answer shows the password field.
    /// </summary>
    private async Task CheckIdentityProvider()
    {
        _activityIndicator.ShowActivityIndicator();
        try
        {
            var response = await _hcmClient.CreateService<IAuthentication>().GetSSOIdentityProvider(UserName.Trim());
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var identityProvider = await ServiceHelper<SSOIdentityProviderInfo>.ReadResponse(response);
                if (identityProvider != null && !string.IsNullOrEmpty(identityProvider.Url))
                {
                    _appUtil.SSOIdentityProviderInfo = identityProvider;
                    _activityIndicator.HideActivityIndicator();
                    await Shell.Current.GoToAsync(nameof(SSOLoginView), new Dictionary<string, object> { { "LoginUserName", UserName.Trim() } });
                    return;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        _activityIndicator.HideActivityIndicator();
        IsPasswordSectionVisible = true;
    }

    private async Task Authenticate()
    {
        _activityIndicator.ShowActivityIndicator();
        try
        {
            var userName = UserName.Trim();
            _appUtil.UsernameChanged = !string.Equals(userName, _appSettings.UserName, StringComparison.OrdinalIgnoreCase);
            _appUtil.TempPassword = Password;
            // A device remembered for this user sends its last MFA session so no code is asked.
            var sessionId = _appSettings.RememberDeviceForMFA && string.Equals(userName, _appSettings.UsernameForMFA, StringComparison.OrdinalIgnoreCase)
                ? _appSettings.SessionIdForMFA
                : null;
            var model = new PasswordTokenRequestModel(userName, Password, sessionId, _appSettings.LastUsedClientId);
            var response = await _hcmClient.CreateService<IAuthentication>().GetAuthentication(model, false, true);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var auth = await ServiceHelper<AuthResult>.ReadResponse(response);
                _appUtil.AuthResult = auth;
                if (auth != null && auth.IsSuccess)
                {
                    var loginResult = await ActiveClientPermissions(auth);
                    if (loginResult.Success)
                    {
                        _logger.TrackEvent("User Logged In");
                        await _loginHelper.SetCurrentUser(auth, userName);
                        _activityIndicator.HideActivityIndicator();
                        if (loginResult.PasswordIsExpiring.ShouldPrompt)
                        {
                            _appSettings.PasswordIsExpiringLastCheckedDate = DateTime.UtcNow;
                            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), loginResult.PasswordIsExpiring.ToString(), TextHelper.GetText("Ok"));
                        }
                        await _loginHelper.NavigateAfterLogin(true);
                    }
                    else
                    {
                        _activityIndicator.HideActivityIndicator();
                        await HandleLoginErrorMessage(loginResult);
                    }
                    return;
                }
            }

            // Every other answer carries the server's error code and description.
            _tokenMaintainer.ClearStoredCredentials();
            _activityIndicator.HideActivityIndicator();
            JObject error = null;
            try
            {
                error = JObject.Parse(await response.Content.ReadAsStringAsync());
            }
            catch (Exception)
            {
            }
            // A 200 that is no success holds the error under errorResponse; other answers are the
            // error itself.
            error = error?["errorResponse"] as JObject ?? error;
            var errorCode = (string)error?["errorCode"];
            if (errorCode == MeaningfulErrorCodes.MfaRequired)
            {
                var mfaResponse = error.ToObject<MFAResponse>();
                await Shell.Current.GoToAsync(nameof(MFASelectView), new Dictionary<string, object>
                {
                    { "MFAResponseData", mfaResponse },
                    { "LoginUserName", userName }
                });
                return;
            }
            await HandleMeaningfulError(errorCode, error?["errorDescription"]?.ToString());
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            _activityIndicator.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
    }

    public async Task HandleMeaningfulError(string errorCode, string errorDescription = null)
    {
        var message = errorCode switch
        {
            MeaningfulErrorCodes.LoginInfoBlank or MeaningfulErrorCodes.LoginInfoInvalid => TextHelper.GetText("InvalidCredentials"),
            MeaningfulErrorCodes.PasswordExpired => TextHelper.GetText("PasswordExpired"),
            MeaningfulErrorCodes.AccountLocked => TextHelper.GetText("AccountLocked"),
            MeaningfulErrorCodes.AccountDisabled => TextHelper.GetText("AccountDisabled"),
            MeaningfulErrorCodes.SecurityQuestions => TextHelper.GetText("SecurityQuestions"),
            MeaningfulErrorCodes.SsoLoginRequired => TextHelper.GetText("SsoLoginRequired"),
            MeaningfulErrorCodes.SsoSyncUpRequired => TextHelper.GetText("SsoSyncUpRequired"),
            // Shows the server's own text instead of a localized one.
            MeaningfulErrorCodes.AdhocMessage => errorDescription,
            _ => TextHelper.GetText("ProfileRetrievalError")
        };
        await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), message, TextHelper.GetText("Ok"));
    }

    private async Task HandleLoginErrorMessage(LoginResult result)
    {
        var key = result.FailureInfo?.FailureReason switch
        {
            LoginFailureReason.UnknownFailure => "UnknownError",
            LoginFailureReason.InvalidCredentials => "InvalidCredentials",
            _ => "ProfileRetrievalError"
        };
        await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText(key), TextHelper.GetText("Ok"));
    }

    /// <summary>
    /// Same reading of the sign-in as MFAEnterCodeViewModel: credentials are stored, then the first
    /// privilege entry decides the client and its permissions.
    /// </summary>
    public Task<LoginResult> ActiveClientPermissions(AuthResult auth)
    {
        var result = new LoginResult();
        _tokenMaintainer.UpdateStoredCredentials(auth.Access_Credentials);
        if (auth.ClientPrivileges is null || !auth.ClientPrivileges.Any())
        {
            result.Success = false;
            return Task.FromResult(result);
        }

        result.Success = true;
        result.Clients = auth.ActiveClients.ToList();
        result.AccessPermissions = auth.ClientPrivileges[0].AuthorizedAccess;
        result.SelectedClient = auth.ClientPrivileges[0].Client;
        result.PasswordIsExpiring = new PasswordExpiring(auth, _appSettings);
        return Task.FromResult(result);
    }
}
