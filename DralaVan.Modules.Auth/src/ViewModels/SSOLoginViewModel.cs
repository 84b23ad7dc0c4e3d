using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using DralaVan.Modules.Auth.Helpers;
using DralaVan.Modules.Auth.Models;
using DralaVan.Modules.Auth.Services;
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
/// Shows the identity provider's sign-in page. When the page returns to one of the callback
/// addresses, its body is traded for the user's sign-in through GetAuthorizedUserInfo.
/// </summary>
[QueryProperty(nameof(LoginUserName), nameof(LoginUserName))]
public partial class SSOLoginViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly ILogger _logger;
    private readonly IHcmClient _hcmClient;
    private readonly IAccessCredentialsMaintainer _tokenMaintainer;
    private readonly ILoginHelper _loginHelper;

    [ObservableProperty] private string _loginUserName;
    [ObservableProperty] private string _identityProviderUrl;
    [ObservableProperty] private string[] _callbackUris;
    [ObservableProperty] private bool _isWebViewVisible;

    public SSOLoginViewModel(
        IAppUtil appUtil,
        IAppSettings appSettings,
        IAlertsHelper alertsHelper,
        ILogger logger,
        IHcmClient hcmClient,
        IAccessCredentialsMaintainer tokenMaintainer,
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
        _loginHelper = loginHelper;
        Title = "SSO Login View";
    }

    public void OnNavigatedTo()
    {
        _appUtil.OnLoginScreen = false;
        _appUtil.OnSSOLoginScreen = true;
        IdentityProviderUrl = _appUtil.SSOIdentityProviderInfo?.Url;
        CallbackUris = _appUtil.SSOIdentityProviderInfo?.CallbackUrls?.Select(u => u.ToLower()).ToArray();
        IsWebViewVisible = true;
    }

    public void OnNavigatedFrom()
    {
        _appUtil.OnSSOLoginScreen = false;
    }

    [RelayCommand]
    private async Task Cancel()
    {
        await Shell.Current.GoToAsync("..");
    }

    /// <summary>
    /// result is the callback page's body, which holds the user info request as JSON.
    /// </summary>
    public async Task CompleteSSOLogin(string result)
    {
        IsWebViewVisible = false;
        _activityIndicator.ShowActivityIndicator();
        try
        {
            var model = JsonConvert.DeserializeObject<SSOUserInfoRequestModel>(result) ?? new SSOUserInfoRequestModel();
            model.Username ??= LoginUserName;
            var response = await _hcmClient.CreateService<IAuthentication>().GetAuthorizedUserInfo(model);
            var auth = response.StatusCode == System.Net.HttpStatusCode.OK ? await ServiceHelper<AuthResult>.ReadResponse(response) : null;
            if (auth != null && auth.IsSuccess && auth.ClientPrivileges != null && auth.ClientPrivileges.Any())
            {
                _appUtil.AuthResult = auth;
                _tokenMaintainer.UpdateStoredCredentials(auth.Access_Credentials);
                _appSettings.SSOEnabled = true;
                _logger.TrackEvent("User Logged In with SSO");
                await _loginHelper.SetCurrentUser(auth, LoginUserName);
                _activityIndicator.HideActivityIndicator();
                // Biometric sign-in keeps a password, which a single sign-on user has not given.
                await _loginHelper.NavigateAfterLogin(false);
                return;
            }

            _tokenMaintainer.ClearStoredCredentials();
            _activityIndicator.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), auth?.ErrorResponse?.ErrorDescription ?? TextHelper.GetText("ProfileRetrievalError"), TextHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            _activityIndicator.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("LoginError"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
        }
        await Shell.Current.GoToAsync("..");
    }
}
