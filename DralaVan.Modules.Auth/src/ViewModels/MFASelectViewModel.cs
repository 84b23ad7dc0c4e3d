/*
 * Lets the user pick how a multi-factor sign-in code is delivered (authenticator app, email, text
 * or voice call) and moves on to the code entry page. Shell navigation fills MFAResponseData and
 * LoginUserName, and OnNavigatedTo preselects a default method from that response. SendCode turns
 * the checked flags into an option, a destination and a phone id, asks the server to send the code
 * unless the authenticator app is chosen, then navigates to MFAEnterCodeView. AlreadyHaveCode goes
 * to the same page without sending anything. The OnLoginScreen and OnMFAScreen flags on the shared
 * IAppUtil are set on arrival and cleared on leaving.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Auth.Helpers;
using DralaVan.Modules.Auth.Models;
using DralaVan.Modules.Auth.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Auth.ViewModels;

[QueryProperty(nameof(MFAResponseData), nameof(MFAResponseData))]
[QueryProperty(nameof(LoginUserName), nameof(LoginUserName))]
public partial class MFASelectViewModel : ViewModelBase
{
    /// <summary>
    /// These strings are sent to SendMfaChallengeCode as the delivery channel and passed on as
    /// SelectedOption.
    /// </summary>
    private const string _googleAuth = "GoogleAuth";
    private const string _voice = "VOICE";
    private const string _sms = "SMS";
    private const string _email = "Email";
    /// <summary>
    /// Sent as the phone id when neither text nor call is chosen, such as for email.
    /// </summary>
    private const int InvalidPhoneNumberId = -1;
    private readonly IAppUtil _appUtil;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly ILogger _logger;
    private readonly IHcmClient _hcmClient;
    /// <summary>
    /// These three are worked out anew on each SendCodeMethod call.
    /// </summary>
    private string _selectedOption;
    private string _codeToDeliverTo;
    private int _phoneNumberId;

    [ObservableProperty]
    private string _loginUserName;

    [ObservableProperty]
    private MFAResponse _MFAResponseData;

    [ObservableProperty]
    public bool _isGAChecked;

    [ObservableProperty]
    private string _sendCodeButtonText;

    [ObservableProperty]
    private bool _isTextChecked;

    [ObservableProperty]
    private bool _isCallChecked;

    [ObservableProperty]
    private bool _isEAChecked;

    /// <summary>
    /// The authenticator app needs no code sent, so the button reads Next instead of SendMyCode.
    /// </summary>
    partial void OnIsGACheckedChanged(bool value)
    {
        SendCodeButtonText = IsGAChecked ? TextHelper.GetText("Next") : TextHelper.GetText("SendMyCode");
    }

    public MFASelectViewModel(IAppUtil appUtil, IAlertsHelper pagealertsHelper, ILogger logger, IHcmClient hcmClient, IActivityIndicator activityIndicator)
    {
        _appUtil = appUtil;
        _alertsHelper = pagealertsHelper;
        _activityIndicator = activityIndicator;
        _logger = logger;
        _hcmClient = hcmClient;
        Title = "MFA Select View";
        SendCodeButtonText = TextHelper.GetText("SendMyCode");
    }

    [RelayCommand]
    public async Task Logout()
    {
        await _appUtil.ShowLoginPage();
    }

    [RelayCommand]
    public async void SendCode()
    {
        await SendCodeMethod();
    }

    [RelayCommand]
    public async void AlreadyHaveCode()
    {
        await AlreadyHaveCodeMethod();
    }

    private async Task SendCodeMethod()
    {
        // This must run before the check below, or text and call would keep values from an earlier
        // tap.
        ReadPhoneOptions();

        // If nothing is selected, only an alert is shown and the page stays put.
        if (!IsGAChecked && !IsTextChecked && !IsCallChecked && !IsEAChecked)
        {
            await _alertsHelper.DisplayAlertAsync(
                TextHelper.GetText("Zallaria"),
                TextHelper.GetText("SelectCodeDelivery"),
                TextHelper.GetText("Ok"));
        }
        else
        {
            try
            {
                _activityIndicator.ShowActivityIndicator();
                // When several flags are set, the first in the order app, email, text, call wins;
                // with both app and text set, the option is GoogleAuth.
                _selectedOption = IsGAChecked ? _googleAuth : IsEAChecked ? _email : IsTextChecked ? _sms : IsCallChecked ? _voice : string.Empty;
                // This is the destination passed to the next page; for text it is the number of
                // the first phone entry flagged for text.
                _codeToDeliverTo = IsGAChecked ? "Additional app required" : IsEAChecked ? MFAResponseData.ErrorDescription.EmailAddress : IsTextChecked ? MFAResponseData.ErrorDescription.PhoneNumbers?.Where(e => e.IsTextChecked).FirstOrDefault()?.PhoneNumber : IsCallChecked ? MFAResponseData.ErrorDescription.PhoneNumbers?.Where(e => e.IsCallChecked).FirstOrDefault()?.PhoneNumber : string.Empty;

                // This takes the id of the first phone entry flagged for text or call; for the app
                // or email it is -1.
                _phoneNumberId = (MFAResponseData.ErrorDescription.PhoneNumbers != null && (IsTextChecked || IsCallChecked)) ?
                       MFAResponseData.ErrorDescription.PhoneNumbers.Where(e => (e.IsTextChecked || e.IsCallChecked)).FirstOrDefault().PhoneNumberId : InvalidPhoneNumberId;

                // Authenticator codes come from the app itself, so no server request is made for
                // them.
                if (_selectedOption != _googleAuth)
                {
                    var response = await _hcmClient.CreateService<IAuthentication>().SendMfaChallengeCode(MFAResponseData.ErrorDescription.SessionId, _selectedOption, _phoneNumberId);
                    // On any status other than OK, the indicator is hidden, an error is shown and
                    // no navigation happens.
                    if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        _activityIndicator.HideActivityIndicator();
                        await _alertsHelper.DisplayAlertAsync(
                            TextHelper.GetText("Error"),
                        TextHelper.GetText("UnknownError"),
                           TextHelper.GetText("Ok"));
                        return;
                    }
                }

                // MFAEnterCodeView reads these keys, and MFAResponseData and LoginUserName go back
                // so it has the same context.
                var passParameters = new Dictionary<string, object>
                {
                    { "SessionId", MFAResponseData.ErrorDescription.SessionId },
                    { "SelectedOption", _selectedOption },
                    { "CodeToDeliverTo", _codeToDeliverTo },
                    { "MFAResponseData", MFAResponseData },
                    { "LoginUserName", LoginUserName }
                };

                // The MFA screen flag is cleared before leaving, since OnNavigatedFrom also clears
                // it.
                _appUtil.OnMFAScreen = false;
                _activityIndicator.HideActivityIndicator();
                await Shell.Current.GoToAsync("MFAEnterCodeView", passParameters);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                _activityIndicator.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(
                    TextHelper.GetText("Error"),
                    TextHelper.GetText("UnknownError"),
                    TextHelper.GetText("Ok"));
            }
        }
    }

    /// <summary>
    /// Text and call are not bound directly; they are recomputed from the per-number flags
    /// before a code is sent or entered, so a number ticked for text or call counts as that
    /// option even if the page property was never set.
    /// </summary>
    private void ReadPhoneOptions()
    {
        IsTextChecked = MFAResponseData.ErrorDescription.PhoneNumbers?.Where(e => e.IsTextChecked).FirstOrDefault() != null;
        IsCallChecked = MFAResponseData.ErrorDescription.PhoneNumbers?.Where(e => e.IsCallChecked).FirstOrDefault() != null;
    }

    /// <summary>
    /// Unlike sending, this passes AlreadyHaveCode as true and no CodeToDeliverTo, and on failure
    /// it only logs with no alert.
    /// </summary>
    private async Task AlreadyHaveCodeMethod()
    {
        try
        {
            ReadPhoneOptions();

            var passParameters = new Dictionary<string, object>
            {
                { "SessionId", MFAResponseData.ErrorDescription.SessionId },
                { "SelectedOption", _isGAChecked ? _googleAuth : _isEAChecked ? _email : _isTextChecked ? _sms : _isCallChecked ? _voice : string.Empty },
                { "MFAResponseData", MFAResponseData },
                { "AlreadyHaveCode", true },
                { "LoginUserName", LoginUserName }
            };

            _appUtil.OnMFAScreen = false;
            _activityIndicator.HideActivityIndicator();
            await Shell.Current.GoToAsync("MFAEnterCodeView", passParameters);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    public void OnNavigatedFrom()
    {
        _appUtil.OnMFAScreen = false;
    }

    /// <summary>
    /// Marks the app as on the MFA screen and no longer on the login screen, then picks a default
    /// method.
    /// </summary>
    public void OnNavigatedTo()
    {
        _appUtil.OnLoginScreen = false;
        _appUtil.OnMFAScreen = true;

        if (MFAResponseData != null && MFAResponseData.ErrorDescription != null)
        {
            // The authenticator app takes precedence and returning skips the phone and email
            // defaults.
            if (MFAResponseData.ErrorDescription.HasGoogleAuthEnabled)
            {
                IsGAChecked = true;
                return;
            }

            if (MFAResponseData.ErrorDescription.PhoneNumbers != null && MFAResponseData.ErrorDescription.PhoneNumbers.Count() > 0)
            {
                // This sets the flag on the first phone entry that can take texts, not the page
                // property; ReadPhoneOptions later turns it into IsTextChecked.
                if (MFAResponseData.ErrorDescription.PhoneNumbers.Where(e => e.HasPhoneNumberForText).FirstOrDefault() != null)
                {
                    MFAResponseData.ErrorDescription.PhoneNumbers.Where(e => e.HasPhoneNumberForText).FirstOrDefault().IsTextChecked = true;
                    return;
                }
            }

            // Email is preselected only when there is no authenticator app and no phone entry that
            // can take texts.
            if (MFAResponseData.ErrorDescription.HasEmailAddress)
            {
                IsEAChecked = true;
            }
        }
    }
}
