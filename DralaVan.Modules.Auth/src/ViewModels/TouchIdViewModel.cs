using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using DralaVan.Modules.Auth.Helpers;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Auth.ViewModels;

/// <summary>
/// Two uses: right after a password sign-in it offers to turn biometric sign-in on (LoginHelper
/// sends the user here); from the login screen, with biometrics on, it checks the fingerprint
/// and signs in with the stored password.
/// </summary>
public partial class TouchIdViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly IAlertsHelper _alertsHelper;
    private readonly ILogger _logger;
    private readonly IBiometricAuthHelper _biometricAuthHelper;
    private readonly ILoginHelper _loginHelper;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsOfferMode))]
    private bool _isLoginMode;

    public bool IsOfferMode => !IsLoginMode;

    public TouchIdViewModel(
        IAppUtil appUtil,
        IAppSettings appSettings,
        IAlertsHelper alertsHelper,
        ILogger logger,
        IBiometricAuthHelper biometricAuthHelper,
        ILoginHelper loginHelper)
    {
        _appUtil = appUtil;
        _appSettings = appSettings;
        _alertsHelper = alertsHelper;
        _logger = logger;
        _biometricAuthHelper = biometricAuthHelper;
        _loginHelper = loginHelper;
        Title = "Touch Id View";
    }

    public async Task OnNavigatedTo()
    {
        // Without a session the user came from the login screen to sign in.
        IsLoginMode = !_appUtil.IsValidSession;
        if (IsLoginMode)
        {
            await UseBiometrics();
        }
    }

    [RelayCommand]
    private async Task UseBiometrics()
    {
        try
        {
            var result = await _biometricAuthHelper.OnAuthenticate();
            if (result != null && result.Authenticated)
            {
                if (IsLoginMode)
                {
                    _appUtil.TempPassword = EncryptionHelper.Decrypt(await SecureStorage.GetAsync("password"));
                    await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "BioLogin", true } });
                    return;
                }

                _appSettings.BiometricAuthenticationEnabled = true;
                _appSettings.RememberMe = true;
                _appSettings.UserName = _appUtil.CurrentUsername;
                await SecureStorage.SetAsync("password", EncryptionHelper.Encrypt(_appUtil.TempPassword));
                _appUtil.TempPassword = "";
                await NotNow();
                return;
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }

        // The fingerprint could not be read: the password is used instead.
        await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), TextHelper.GetText("BiometricNotAvailable"), TextHelper.GetText("Ok"));
        if (IsLoginMode)
        {
            await Shell.Current.GoToAsync("..");
            return;
        }
        await NotNow();
    }

    [RelayCommand]
    private async Task NotNow()
    {
        _appSettings.DisplayedTouchIDView = true;
        await _loginHelper.NavigateAfterLogin(false);
    }
}
