/*
 * Backs a popup that confirms one action on a direct deposit account: deactivate, delete,
 * reactivate, allocate all pay to a net account, or view a pending change request. Shell
 * navigation first calls ApplyQueryAttributes, which stores the selected deposit and flags and
 * builds the alert texts that the bound properties expose. The relay commands then read that
 * stored state. Each command checks the session first and sends the user to the login page if it
 * has expired. Deactivate and delete call the pay API and answer with a toast or an alert, while
 * reactivate and allocate-all-pay only hand a flag back to the previous page through
 * GoBackAndRefresh.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using Refit;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Diagnostics.CodeAnalysis;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;


namespace DralaVan.Modules.Pay.ViewModels;

public partial class DirectDepositPopupActionViewModel : ViewModelBase, IQueryAttributable, ITapLock
{
    private readonly IAuthenticatedApimClient _mobileAuthApimClient;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IPay _payService;
    private readonly IToast _toastHelper;
    private readonly IAlertsHelper _alertsHelper;
    /// <summary>
    /// Chooses delete over deactivate in DeactivateOrDeleteDirectDeposit, picks the delete alert
    /// texts, and makes ClosePopup log a canceled delete; it is set only when the query holds
    /// IsDeleteAccountRequest.
    /// </summary>
    private bool _isDeleteDDAccount;
    /// <summary>
    /// Passed on unchanged as HasNewProcess when the pending request view is opened.
    /// </summary>
    private bool _hasNewProcessWorkflow;
    private readonly IDeviceInfoHelper _deviceInfo;
    /// <summary>
    /// The account every command works on. It is null until ApplyQueryAttributes runs, and null
    /// when the DirectDepositData value is not a DirectDeposit.
    /// </summary>
    private DirectDeposit _selectedDirectDeposit;
    private bool _isAllPayReactivation;
    /// <summary>
    /// Chooses UpdateDirectDeposit over SaveDirectDeposit in SaveOrUpdateDirectDeposit.
    /// </summary>
    private bool _isUpdateDirectDeposit;
    private readonly IActivityIndicator _activityIndicator;

    /// <summary>
    /// The generated IsReactivateDDAccount decides whether ApplyQueryAttributes builds the
    /// reactivate text or the deactivate and delete texts; the two blocks test true and false, so
    /// only one of them runs.
    /// </summary>
    [ObservableProperty]
    private bool _isReactivateDDAccount;

    [ObservableProperty]
    public string _reactivateDDAccountAlertContent;

    [ObservableProperty]
    public string _deactivateAlertTitle;

    [ObservableProperty]
    public string _deactivateAlertContent;

    /// <summary>
    /// True only for an account whose IsNet is set and whose DirectDepositType is "N"; that case
    /// gets its own deactivate content.
    /// </summary>
    [ObservableProperty]
    public bool _isPrimaryNetAccount;

    [ObservableProperty]
    public string _confirmDeleteOrDeactivate;

    /// <summary>
    /// Set from HasPrimaryNetAccount, which switches ApplyQueryAttributes into allocate-all-pay
    /// mode and makes ClosePopup log that cancel when no delete is pending.
    /// </summary>
    [ObservableProperty]
    private bool hasAllocateAllPay;

    [ObservableProperty]
    private string primaryNetAccountNumber;

    /// <summary>
    /// Comes from HasPendingRequest; while it is true, no deactivate title, content or confirm text
    /// is built for a non-delete request.
    /// </summary>
    [ObservableProperty]
    private bool _isPendingRequestNoEdit;
    /// <summary>
    /// Read from and passed back under the key hasDDReadWrite, so the flag carries into the pending
    /// request view.
    /// </summary>
    private bool hasDDReadWriteFeature;

    public DirectDepositPopupActionViewModel(
        IAppUtil appUtil,
        ILogger logger,
        IToast toastHelper,
        IAlertsHelper alertsHelper,
        IAuthenticatedApimClient mobileAuthApimclient,
        IActivityIndicator activityIndicator,
        IDeviceInfoHelper deviceInfo)
    {
        _appUtil = appUtil;
        _logger = logger;
        _deviceInfo = deviceInfo;
        _mobileAuthApimClient = mobileAuthApimclient;
        _toastHelper = toastHelper;
        _activityIndicator = activityIndicator;
        _alertsHelper = alertsHelper;
        // The pay client is requested once here, with a default header keyed MobileAuditInfo that
        // carries the device info, and every pay call in this class goes through it.
        _payService = _mobileAuthApimClient.CreateServiceWithDefaultHeaders<IPay>("MobileAuditInfo", _deviceInfo.GetDeviceInfo());
    }

    public TapLockVars TapLockVars { get; set; }

    [RelayCommand]
    private async Task ClosePopup()
    {
        // The popup closes before the cancel is logged; a pending delete wins over
        // allocate-all-pay when both flags are set.
        await GoBack();
        if (_isDeleteDDAccount)
        {
            _logger.TrackEvent("Direct Deposit - User Canceled Delete Account Action");
        }
        else if (HasAllocateAllPay)
        {
            _logger.TrackEvent("Direct Deposit - User clicked on Cancel Allocate All Pay of Account");
        }
    }

    [RelayCommand]
    public async Task AllocateAllPay()
    {
        try
        {
            bool hasValidSession = await _appUtil.HasValidSession();

            if (!hasValidSession)
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            _logger.TrackEvent("Direct Deposit - User clicked on Add Net Account with Allocate All Pay");

            // No API call is made here; the request goes back as the
            // IsAllOfMyPayAndVerifyDDAccount flag passed to GoBackAndRefresh.
            var parameters = new Dictionary<string, object>
            {
                { "IsAllOfMyPayAndVerifyDDAccount", true }
            };

            await GoBackAndRefresh(parameters);
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
        finally
        {
            // Runs on every exit, including the early return for an expired session and a reported
            // exception.
            _activityIndicator.HideActivityIndicator();
        }
    }

    /// <summary>
    /// Sends _selectedDirectDeposit to UpdateDirectDeposit when the query set
    /// IsUpdateDirectDeposit, and to SaveDirectDeposit otherwise, then returns the raw response
    /// without checking its status.
    /// </summary>
    private async Task<HttpResponseMessage> SaveOrUpdateDirectDeposit()
    {
        HttpResponseMessage saveResult;

        if (_isUpdateDirectDeposit)
        {
            saveResult = await _payService.UpdateDirectDeposit(_selectedDirectDeposit);
        }
        else
        {
            saveResult = await _payService.SaveDirectDeposit(_selectedDirectDeposit);
        }

        return saveResult;

    }

    [RelayCommand]
    public async Task DeactivateOrDeleteDirectDeposit()
    {
        bool hasValidSession = await _appUtil.HasValidSession();

        if (!hasValidSession)
        {
            await _appUtil.ShowLoginPage();
            return;
        }

        // The indicator is shown only after the session check, so the login redirect leaves no
        // spinner; every branch below hides it before it alerts or navigates.
        _activityIndicator.ShowActivityIndicator();

        // Stays null when the call throws, so the null-conditional checks below send that case to
        // the final else.
        HttpResponseMessage deactivateOrDeleteResult = null;

        try
        {
            if (!_isDeleteDDAccount)
            {
                // Deactivation sends the deposit with Calculate cleared, while delete sends it as
                // it stands. A null _selectedDirectDeposit makes this line throw, which ends in
                // the generic error.
                _selectedDirectDeposit.Calculate = false;
                deactivateOrDeleteResult = await _payService.DeactivateDirectDeposits(_selectedDirectDeposit);
                _logger.TrackEvent("Direct Deposit - User clicked on Deactivate confirmation");
            }
            else
            {
                deactivateOrDeleteResult = await _payService.DeleteDirectDepositAccount(_selectedDirectDeposit);
                _logger.TrackEvent("Direct Deposit - User Confirmed on Delete DD Account");
            }
        }
        catch (Exception e)
        {
            // A call that fails is answered below as a status other than success and BadRequest.
            _logger.ReportException(e);
        }

        if (deactivateOrDeleteResult?.IsSuccessStatusCode == true)
        {
            // The body is read as a DirectDeposit, but the result is not kept. The toast follows,
            // then "../../" pops back past the popup and the page under it.
            await ServiceHelper<DirectDeposit>.ReadResponse(deactivateOrDeleteResult);
            _activityIndicator.HideActivityIndicator();
            _toastHelper.ShowToast(TextHelper.GetText("RequestSubmitedForApprovalMessage"), true, true, false);
            await Shell.Current.GoToAsync("../../");
        }
        else if (deactivateOrDeleteResult?.StatusCode == System.Net.HttpStatusCode.BadRequest)
        {
            // A BadRequest body is parsed as PayErrorResponse and checked in order: a payrun in
            // progress gets its own message, then the first DirectDeposit model error is shown,
            // then a generic one.
            var response = await ServiceHelper<PayErrorResponse>.ReadResponse(deactivateOrDeleteResult);
            _activityIndicator.HideActivityIndicator();

            if (response != null && response.ModelState != null && response.ModelState.IsPayrunInProgress != null)
            {
                await _alertsHelper.DisplayAlertAsync(
                TextHelper.GetText("UnableToDeleteAccount"),
                TextHelper.GetText("UnableToDeleteContent"),
                TextHelper.GetText("Ok"));

                await GoBack();
            }
            else if (response != null && response.ModelState != null && response.ModelState.DirectDeposit != null)
            {
                // An empty DirectDeposit list gives null from FirstOrDefault, and so an alert with
                // no message.
                await _alertsHelper.DisplayAlertAsync(
                TextHelper.GetText("Error"),
                response.ModelState.DirectDeposit.FirstOrDefault(),
                TextHelper.GetText("Ok"));

                await GoBack();
            }
            else
            {
                await _alertsHelper.DisplayAlertAsync(
                    TextHelper.GetText("Error"),
                    TextHelper.GetText("UnknownError"),
                    TextHelper.GetText("Ok"));
                await GoBack();
            }
        }
        else
        {
            // For a failed call and statuses other than success and BadRequest the popup closes
            // before the alert, which is the reverse of the BadRequest branches.
            _activityIndicator.HideActivityIndicator();
            await GoBack();
            await _alertsHelper.DisplayAlertAsync(
                    TextHelper.GetText("Error"),
                    TextHelper.GetText("UnknownError"),
                    TextHelper.GetText("Ok"));
        }
    }

    [RelayCommand]
    public async Task ReactivateDirectDeposit()
    {
        // Like AllocateAllPay, this makes no API call and returns IsReactivateAndVerifyDDAccount
        // to the previous page; unlike it, no try or indicator hiding surrounds the navigation.
        bool hasValidSession = await _appUtil.HasValidSession();

        if (!hasValidSession)
        {
            await _appUtil.ShowLoginPage();
            return;
        }

        var parameters = new Dictionary<string, object>
        {
            { "IsReactivateAndVerifyDDAccount", true }
        };

        await GoBackAndRefresh(parameters);
    }

    [RelayCommand]
    public async Task ViewPendingRequest()
    {
        bool hasValidSession = await _appUtil.HasValidSession();

        if (!hasValidSession)
        {
            await _appUtil.ShowLoginPage();
            return;
        }

        // When no deposit was passed in, nothing is opened and nothing is logged.
        if (_selectedDirectDeposit != null)
        {
            // RequestUnableToEdit is always true here; the other flags are the ones
            // ApplyQueryAttributes read, passed on under the same keys.
            var parameters = new Dictionary<string, object>
            {
                { "RequestUnableToEdit", true },
                { "HasNewProcess", _hasNewProcessWorkflow },
                { "DirectDeposit", _selectedDirectDeposit },
                { "hasDDReadWrite", hasDDReadWriteFeature }
            };

            await Shell.Current.GoToAsync("DirectDepositChangeRequestView", parameters);

            // The event is tracked only after the navigation has completed.
            _logger.TrackEvent("Direct Deposit - User clicked on View Pending change request");
        }
    }


    /// <summary>
    /// Called by Shell with the navigation query before the commands run. Optional flags default to
    /// false and the account number to empty. A value of the wrong type, or a missing
    /// DirectDepositData key, throws; the catch reports it, and the state set up to that point
    /// remains.
    /// </summary>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        try
        {
            bool hasPrimaryNetAccount = query.ContainsKey("HasPrimaryNetAccount") ? (bool)query["HasPrimaryNetAccount"] : false;
            string netAccountNumber = query.ContainsKey("NetAccountNumber") ? (string)query["NetAccountNumber"] : string.Empty;
            _isUpdateDirectDeposit = query.ContainsKey("IsUpdateDirectDeposit") ? (bool)query["IsUpdateDirectDeposit"] : false;
            IsPendingRequestNoEdit = query.ContainsKey("HasPendingRequest") ? (bool)query["HasPendingRequest"] : false;
            _hasNewProcessWorkflow = query.ContainsKey("HasNewProcess") ? (bool)query["HasNewProcess"] : false;
            hasDDReadWriteFeature = query.ContainsKey("hasDDReadWrite") ? (bool)query["hasDDReadWrite"] : false;

            // Without a primary net account the popup serves deactivate, delete or reactivate;
            // with one it serves allocate-all-pay.
            if (!hasPrimaryNetAccount)
            {
                _selectedDirectDeposit = query["DirectDepositData"] as DirectDeposit;

                if (query.ContainsKey("IsDeleteAccountRequest"))
                {
                    _isDeleteDDAccount = (bool)query["IsDeleteAccountRequest"];
                }

                if (query.ContainsKey("IsReactivateDDAccount"))
                {
                    IsReactivateDDAccount = (bool)query["IsReactivateDDAccount"];
                }

                if (_selectedDirectDeposit != null && IsReactivateDDAccount == true)
                {
                    // Amount and rate pick the value shown. A rate alone gives the rate text, and
                    // an amount alone gives the amount as current-culture currency with two
                    // decimals. Both together are joined with the And text, and neither leaves the
                    // value empty. For example, Amount 100 with Rate 10 gives the currency amount,
                    // the And text, then "10%".
                    string displayReactivateValue = string.Empty;

                    if (!_selectedDirectDeposit.Amount.HasValue && _selectedDirectDeposit.Rate.HasValue)
                    {
                        displayReactivateValue = SetDisplayRate(_selectedDirectDeposit);
                    }

                    if (_selectedDirectDeposit.Amount.HasValue && !_selectedDirectDeposit.Rate.HasValue)
                    {
                        displayReactivateValue = string.IsNullOrWhiteSpace(_selectedDirectDeposit.Amount.ToString()) ? string.Empty :
                            $"{_selectedDirectDeposit.Amount:c2}";
                    }

                    if (_selectedDirectDeposit.Amount.HasValue && _selectedDirectDeposit.Rate.HasValue)
                    {
                        displayReactivateValue = $"{_selectedDirectDeposit.Amount:c2}" + TextHelper.GetText("And") + SetDisplayRate(_selectedDirectDeposit);
                    }

                    // Fills slots 0, 1 and 2 of the ReactivateDDAccountDetailAlert text with the
                    // bank name, the masked account number and the value built above.
                    ReactivateDDAccountAlertContent = string.Format(TextHelper.GetText("ReactivateDDAccountDetailAlert"), _selectedDirectDeposit.BankName, _selectedDirectDeposit.MaskedAccountNumber, displayReactivateValue);
                }

                if (_selectedDirectDeposit != null && IsReactivateDDAccount == false)
                {
                    IsPrimaryNetAccount = _selectedDirectDeposit.IsNet && _selectedDirectDeposit.DirectDepositType == "N";
                    // The primary net path sets only the content, so the title and confirm text
                    // keep whatever they held.
                    if (IsPrimaryNetAccount && !IsPendingRequestNoEdit)
                    {
                        DeactivateAlertContent = string.Format(TextHelper.GetText("AlertDeactivateNetAccountContent"));

                    }
                    else if (!_isDeleteDDAccount)
                    {
                        if (!IsPendingRequestNoEdit)
                        {
                            DeactivateAlertTitle = string.Format(TextHelper.GetText("DeactivateAccountAlertTitle"));
                            DeactivateAlertContent = string.Format(TextHelper.GetText("AlertDeactivateOtherAccountContent"), _selectedDirectDeposit.MaskedAccountNumber);
                            ConfirmDeleteOrDeactivate = TextHelper.GetText("AlertDeactivateDDAccount");
                        }
                    }
                    else
                    {
                        // The delete texts are set even while a request is pending, unlike the
                        // deactivate texts.
                        DeactivateAlertTitle = string.Format(TextHelper.GetText("DeleteAccountTitle"));
                        DeactivateAlertContent = string.Format(TextHelper.GetText("AlertDeleteAccountContent"));
                        ConfirmDeleteOrDeactivate = TextHelper.GetText("ConfirmDeleteAccount");
                    }
                }
            }
            else
            {
                // Always true here, because this branch runs only when hasPrimaryNetAccount is
                // true; the net account number fills slot 0 of AllocateAllPayContentText.
                HasAllocateAllPay = hasPrimaryNetAccount;
                PrimaryNetAccountNumber = string.Format(TextHelper.GetText("AllocateAllPayContentText"), netAccountNumber);
                _selectedDirectDeposit = query["DirectDepositData"] as DirectDeposit;
                _isAllPayReactivation = query.ContainsKey("IsAllPayReactivation") ? (bool)query["IsAllPayReactivation"] : false;
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    /// <summary>
    /// Writes Rate with a literal percent sign after it and as many decimals as the value has, up
    /// to four. The backslash escapes %, so the value is not multiplied by 100. For example, 12.5
    /// splits to "5", which is one place, and "#.0\%" gives "12.5%"; 10 has no fraction and gives
    /// "10%". A rate with five or more places matches no case and returns empty.
    /// </summary>
    private string SetDisplayRate(DirectDeposit directDeposit)
    {
        string displayReactivateValue = string.Empty;

        // The count comes from the invariant ToString split on '.', whatever the phone's culture.
        int decimalPlaces = directDeposit.Rate.Value % 1 != 0 ?
            directDeposit.Rate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.').LastOrDefault().Length : 0;

        switch (decimalPlaces)
        {
            case 0:
                displayReactivateValue = string.Format("{0:#\\%}", directDeposit.Rate);
                break;
            case 1:
                displayReactivateValue = string.Format("{0:#.0\\%}", directDeposit.Rate);
                break;
            case 2:
                displayReactivateValue = string.Format("{0:#.00\\%}", directDeposit.Rate);
                break;
            case 3:
                displayReactivateValue = string.Format("{0:#.000\\%}", directDeposit.Rate);
                break;
            case 4:
                displayReactivateValue = string.Format("{0:#.0000\\%}", directDeposit.Rate);
                break;
        }

        if (directDeposit.Rate.HasValue)
        {
            return displayReactivateValue;
        }

        return string.Empty;
    }
}
