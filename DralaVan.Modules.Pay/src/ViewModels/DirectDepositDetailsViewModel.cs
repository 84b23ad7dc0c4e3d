/*
 * Shows the details of one direct deposit account and the actions a user can take on it. Shell
 * navigation hands the account and flags to ApplyQueryAttributes, which picks the title and
 * banners, marks the account inactive when needed, and then calls LoadData to fill the display
 * text. ShowOrHideAccountNumber swaps between the masked number and the full number, which it
 * fetches from the pay service and caches on first use. The toolbar command runs
 * OnActionOptionsAsync, which reads the HasPendingRequest, IsEditEnabled and isInActiveAccount
 * state that ApplyQueryAttributes set. It then navigates to the edit, popup or change-request
 * pages with parameter dictionaries, so ApplyQueryAttributes must run before any command.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Pay.ViewModels;

public partial class DirectDepositDetailsViewModel : ViewModelBase, ITapLock, IQueryAttributable
{
    private readonly IAuthenticatedApimClient _mobileAuthApimClient;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IToast _toastHelper;
    private readonly IDeviceInfoHelper _deviceInfo;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IPay _payService;
    /// <summary>
    /// A deposit whose DeductionCode matches either constant exactly (case-sensitive) gets
    /// IsEditEnabled set to false in ApplyQueryAttributes.
    /// </summary>
    public const string HSAERDD = "HSAERDD";
    public const string SCOHSADD = "SCoHSADD";
    /// <summary>
    /// Caches the full account number after the first successful fetch; null or empty means the
    /// service has not yet returned one.
    /// </summary>
    private string originalAccountNumber;
    /// <summary>
    /// Null when the query value is not an int, and 0 when the key is absent; LoadData reads it
    /// through GetValueOrDefault, so both count as 0.
    /// </summary>
    private int? personalAccountsCount;
    /// <summary>
    /// Not read here; it is forwarded to the change-request and popup pages.
    /// </summary>
    private bool _hasNewProcessWorkflow;
    [ObservableProperty]
    private bool _hasDDReadWriteHeader;
    /// <summary>
    /// Set only when the account is not an other-account and Calculate is false; nothing shown here
    /// resets it, and it selects which action sheet buttons appear.
    /// </summary>
    private bool isInActiveAccount;

    public TapLockVars TapLockVars { get; set; }

    [ObservableProperty]
    private bool _isEditEnabled = true;

    [ObservableProperty]
    private string _showOrHideText;

    [ObservableProperty]
    private DirectDeposit _selectedDirectDeposit;

    [ObservableProperty]
    private string _frequencyText;

    [ObservableProperty]
    private string _payText;

    [ObservableProperty]
    private string _allocationMethodText;

    [ObservableProperty]
    private string _accountNumberText;

    [ObservableProperty]
    private string _amountText;

    [ObservableProperty]
    private string _percentageText;

    [ObservableProperty]
    private string _directDepoitAccountBannerText;

    [ObservableProperty]
    private bool _isDDAccountBannerVisible;

    [ObservableProperty]
    private bool _isAmountVisible;

    [ObservableProperty]
    private bool _isPercentageOfPayVisible;

    /// <summary>
    /// True while the full account number is displayed, false while the masked one is.
    /// </summary>
    [ObservableProperty]
    private bool _showAmount;

    [ObservableProperty]
    private string _pendingRequestBannerText;

    [ObservableProperty]
    private bool _hasPendingRequest;
    /// <summary>
    /// These two values are set only when the query has HasPrimaryNetAccount, and they are passed
    /// unchanged to the add/edit page.
    /// </summary>
    private bool _hasPrimaryNetAccount;
    private string _activePrimaryNetAccountNumber;

    public RelayCommand ToolBarActionCommand { get; set; }

    public DirectDepositDetailsViewModel(
        ILogger logger,
        IAuthenticatedApimClient authenticatedApimClient,
        IActivityIndicator activityIndicator,
        IAppUtil appUtil,
        IToast toastHelper,
        IAlertsHelper alertsHelper,
        IDeviceInfoHelper deiveInfoHelper)
    {
        _mobileAuthApimClient = authenticatedApimClient;
        _activityIndicator = activityIndicator;
        _appUtil = appUtil;
        _logger = logger;
        _toastHelper = toastHelper;
        _alertsHelper = alertsHelper;
        _deviceInfo = deiveInfoHelper;
        // The service proxy is built once per view model and sends device info under the
        // "MobileAuditInfo" default header on every call.
        _payService = _mobileAuthApimClient.CreateServiceWithDefaultHeaders<IPay>("MobileAuditInfo", _deviceInfo.GetDeviceInfo());
        ToolBarActionCommand = new RelayCommand(() =>
        {
            // OnActionOptionsAsync is async void, so the command does not wait for it; it catches
            // and logs its own exceptions.
            OnActionOptionsAsync();
        });
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        try
        {
            // HasDirectDepositReadWrite and DirectDepositData are required keys; a missing key or
            // a non-bool value throws, and the catch only logs it, so later fields keep their
            // previous values.
            HasDDReadWriteHeader = (bool)query["HasDirectDepositReadWrite"];
            personalAccountsCount = query.TryGetValue("PersonalAccountsCount", out var count) ? count as int? : 0;
            var directDepositData = query["DirectDepositData"] as DirectDeposit;
            _hasNewProcessWorkflow = query.ContainsKey("HasNewProcess") ? (bool)query["HasNewProcess"] : false;

            if (query.ContainsKey("HasPrimaryNetAccount"))
            {
                _hasPrimaryNetAccount = (bool)query["HasPrimaryNetAccount"];
                // When HasPrimaryNetAccount is present, ActivePrimaryNetAccountNumber must also be
                // present, or the indexer throws and the rest of setup is skipped.
                _activePrimaryNetAccountNumber = (string)query["ActivePrimaryNetAccountNumber"];
            }

            if (directDepositData != null)
            {
                SelectedDirectDeposit = directDepositData;
                IsEditEnabled = !(SelectedDirectDeposit.DeductionCode == HSAERDD || SelectedDirectDeposit.DeductionCode == SCOHSADD);

                // Set before the branches below because they read HasPendingRequest to choose
                // between the inactive variants.
                HasPendingRequest = directDepositData.HasPendingState;

                // The other-account check comes first. For example, IsOtherAccount true with
                // Calculate false gets the other-account title, and isInActiveAccount stays false.
                if (directDepositData.IsOtherAccount)
                {
                    Title = TextHelper.GetText("OtherDepositAccount");
                    DirectDepoitAccountBannerText = TextHelper.GetText("OtherDepositAccountBannertext");
                    IsDDAccountBannerVisible = true;
                }
                else if (!directDepositData.Calculate && !HasPendingRequest)
                {
                    Title = TextHelper.GetText("InactiveDepositAccount");
                    DirectDepoitAccountBannerText = TextHelper.GetText("InActiveDepositAccountBannertext");
                    IsDDAccountBannerVisible = true;
                    isInActiveAccount = true;
                }
                else if (!directDepositData.Calculate && HasPendingRequest)
                {
                    Title = TextHelper.GetText("InactiveDepositAccount");
                    PendingRequestBannerText = TextHelper.GetText("InactiveChangeRequestPendingtext");
                    IsDDAccountBannerVisible = false;
                    isInActiveAccount = true;
                }
                else
                {
                    Title = TextHelper.GetText("PersonalDepositAccount");
                }

                // Active accounts with a pending request get the general pending text; inactive
                // ones already received their own text above.
                if(HasPendingRequest && !isInActiveAccount)
                {
                    PendingRequestBannerText = TextHelper.GetText("ChangeRequestPendingtext");
                }

                // Runs last because LoadData uses personalAccountsCount and the account set above.
                LoadData(directDepositData);
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task ShowOrHideAccountNumber()
    {
        try
        {
            // An expired session sends the user to login before any account number is revealed;
            // the finally block still runs on this return.
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            // ShowAmount false means the masked number is currently shown, so this branch reveals
            // the full number.
            if (!ShowAmount)
            {
                // The service is called only until a non-empty number is cached; after that,
                // showing reuses originalAccountNumber with no network call.
                if (string.IsNullOrEmpty(originalAccountNumber))
                {
                    _activityIndicator.ShowActivityIndicator();

                    var response = await _payService.GetDirectDepositAccountNumber(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, SelectedDirectDeposit.AccountUid);
                    
                    if (response.IsSuccessStatusCode)
                    {
                        var accountResponse = await ServiceHelper<string>.ReadResponse(response);

                        // An empty success body leaves the masked number and ShowAmount unchanged,
                        // with no toast.
                        if (!string.IsNullOrEmpty(accountResponse))
                        {
                            AccountNumberText = accountResponse;
                            originalAccountNumber = accountResponse;
                            ShowAmount = !ShowAmount;
                            ShowOrHideText = TextHelper.GetText("Hide");
                        }
                    }
                    else
                    {
                        // Only a non-success status shows this toast; exceptions get the toast in
                        // the catch block.
                        _toastHelper.ShowToast(ResourceHelper.GetText("UnknownError"), false, true, false);
                    }
                }
                else
                {
                    AccountNumberText = originalAccountNumber;
                    ShowAmount = !ShowAmount;
                    ShowOrHideText = TextHelper.GetText("Hide");
                }
            }
            else
            {
                // Hiding always restores the deposit's MaskedAccountNumber and never calls the
                // service.
                ShowAmount = !ShowAmount;
                AccountNumberText = SelectedDirectDeposit.MaskedAccountNumber;
                ShowOrHideText = TextHelper.GetText("Show");
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            _toastHelper.ShowToast(ResourceHelper.GetText("UnknownError"), false, true, false);
        }
        finally
        {
            // Runs on every path, including the session return and the cached path where the
            // indicator was never shown.
            _activityIndicator.HideActivityIndicator();
        }
    }

    private void LoadData(DirectDeposit directDeposit)
    {
        try
        {
            // An unknown Frequency makes the dictionary indexer throw, and the catch skips every
            // remaining step, including setting the masked account number.
            FrequencyText = AppConstants.DDFrequencies[directDeposit.Frequency];

            // Type "N" with two or more personal accounts shows the RemainingPay text with any
            // leading and trailing parentheses removed.
            if (directDeposit.DirectDepositType == "N" && personalAccountsCount.GetValueOrDefault() > 1)
            {
                PayText = TextHelper.GetText("RemainingPay").Trim('(').Trim(')');
            }
            else if (directDeposit.DirectDepositType == "N" && (personalAccountsCount.GetValueOrDefault() == 1 || !directDeposit.Calculate))
            {
                PayText = TextHelper.GetText("EntireCheck");
            }

            AccountNumberText = directDeposit.MaskedAccountNumber;
            ShowOrHideText = TextHelper.GetText("Show");

            // Type "P" has three mutually exclusive cases based on which of Amount and Rate are
            // present; when both are missing, allocation text and visibility stay unset.
            if (directDeposit.DirectDepositType == "P")
            {
                if (!directDeposit.Amount.HasValue && directDeposit.Rate.HasValue)
                {
                    AllocationMethodText = TextHelper.GetText("PercentageOfPay");
                    IsPercentageOfPayVisible = true;
                    PercentageText = SetDisplayRate(directDeposit);
                }

                if (directDeposit.Amount.HasValue && !directDeposit.Rate.HasValue)
                {
                    AllocationMethodText = TextHelper.GetText("DollarAmount");
                    IsAmountVisible = true;
                    // The "c2" format shows currency with two decimals in the current culture; for
                    // example, 150 becomes $150.00 under en-US.
                    AmountText = string.Format("{0:c2}", directDeposit.Amount.Value);
                }

                if (directDeposit.Amount.HasValue && directDeposit.Rate.HasValue)
                {
                    IsAmountVisible = true;
                    IsPercentageOfPayVisible = true;
                    PercentageText = SetDisplayRate(directDeposit);
                    AmountText = string.Format("{0:c2}", directDeposit.Amount.Value);
                    AllocationMethodText = $"{TextHelper.GetText("DollarAmount")} & {TextHelper.GetText("PercentageOfPay")}";
                }
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task ViewPendingRequest()
    {
        try
        {
            // The read/write flag goes out under the lowercase key "hasDDReadWrite", which differs
            // from the key this page reads in ApplyQueryAttributes.
            var dataDictionary = new Dictionary<string, object>
            {
                { "DirectDeposit", SelectedDirectDeposit },
                { "HasNewProcess", _hasNewProcessWorkflow },
                { "hasDDReadWrite", HasDDReadWriteHeader }
            };

            await Shell.Current.GoToAsync("DirectDepositChangeRequestView", dataDictionary);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private string SetDisplayRate(DirectDeposit directDeposit)
    {
        try
        {
            // Counts the fractional digits from the invariant-culture string, so a comma-decimal
            // culture cannot break the split. For example, Rate 12.5 gives "12.5", then 1 digit; a
            // whole Rate such as 10 gives 0.
            var decimals = directDeposit.Rate.Value % 1 != 0 ? directDeposit.Rate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.').LastOrDefault().Length : 0;

            // The digit count picks a matching format, so 12.5 gives "12.5%" and 10 gives "10%".
            // Five or more fractional digits return an empty string.
            return decimals switch
            {
                0 => $"{directDeposit.Rate:#}%",
                1 => $"{directDeposit.Rate:#.0}%",
                2 => $"{directDeposit.Rate:#.00}%",
                3 => $"{directDeposit.Rate:#.000}%",
                4 => $"{directDeposit.Rate:#.0000}%",
                _ => string.Empty
            };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            return string.Empty;
        }
    }

    [RelayCommand]
    private void CloseBanner()
    {
        IsDDAccountBannerVisible = false;
    }

    private async void OnActionOptionsAsync()
    {
        try
        {
            // Without a pending request the user picks from an action sheet; with one, the user
            // goes straight to the popup page with the pending flag.
            if (!HasPendingRequest)
            {
                var editButton = new string[]
                {
                    TextHelper.GetText("EditDirectDepositAccount"),
                    TextHelper.GetText("DeactivateDirectDepositAccount"),
                    TextHelper.GetText("DeleteDirectDepositAccount")
                };

                var activeAccountButtons = new string[]
                {
                    TextHelper.GetText("ReactivateDirectDepositAccount"),
                    TextHelper.GetText("DeleteDirectDepositAccount")
                };

                var viewOnlyEditButton = new string[]
                {
                    TextHelper.GetText("EditDirectDepositAccount")
                };

                var viewOnlyReActivationButton = new string[]
                {
                    TextHelper.GetText("ReactivateDirectDepositAccount")
                };

                // Editable inactive accounts get Reactivate and Delete, and editable active
                // accounts get Edit, Deactivate and Delete. Non-editable accounts get only
                // Reactivate or Edit, depending on state.
                var actionList = IsEditEnabled ? isInActiveAccount ? activeAccountButtons : editButton
                                               : isInActiveAccount ? viewOnlyReActivationButton : viewOnlyEditButton;

                var action = await _alertsHelper.DisplayActionSheetAsync(null, TextHelper.GetText("Cancel"), actionList);

                // The result is compared with localized text, so each check below must use the
                // same TextHelper keys that built the buttons.
                if (action == TextHelper.GetText("Cancel"))
                {
                    return;
                }

                // Edit and Reactivate open the same page; IsReactivateDDAccount and IsEdit tell
                // that page which mode applies.
                if (action == TextHelper.GetText("EditDirectDepositAccount") || action == TextHelper.GetText("ReactivateDirectDepositAccount"))
                {
                    var dataDictionary = new Dictionary<string, object>
                    {
                        { "HasPrimaryNetAccount", _hasPrimaryNetAccount },
                        { "ActivePrimaryNetAccountNumber", _activePrimaryNetAccountNumber },
                        { "DirectDepositData", SelectedDirectDeposit },
                        { "IsReactivateDDAccount", isInActiveAccount },
                        { "IsEdit", IsEditEnabled }
                    };

                    await Shell.Current.GoToAsync("AddEditDirectDepositAccountView", dataDictionary);
                    _logger.TrackEvent("Direct Deposit - User clicked on Reactivate Inactive Account");
                }

                // Deactivate and Delete share the popup page, and IsDeleteAccountRequest tells
                // them apart.
                if (action == TextHelper.GetText("DeactivateDirectDepositAccount"))
                {
                    var dataDictionary = new Dictionary<string, object>
                    {
                        { "IsDeleteAccountRequest", false },
                        { "DirectDepositData", SelectedDirectDeposit }
                    };

                    await Shell.Current.GoToAsync("DirectDepositPopupAction", dataDictionary);
                    _logger.TrackEvent("Direct Deposit - User clicked on Deactivate DD Account");
                }

                if (action == TextHelper.GetText("DeleteDirectDepositAccount"))
                {
                    var dataDictionary = new Dictionary<string, object>
                    {
                        { "IsDeleteAccountRequest", true },
                        { "DirectDepositData", SelectedDirectDeposit }
                    };

                    await Shell.Current.GoToAsync("DirectDepositPopupAction", dataDictionary);
                    _logger.TrackEvent("Direct Deposit - User clicked on Delete DD Account");
                }
            }
            else
            {
                // With a pending request, the popup gets the pending flag and the workflow flags
                // in place of an action choice.
                var dataDictionary = new Dictionary<string, object>
                {
                    { "IsDeleteAccountRequest", false },
                    { "HasPendingRequest", HasPendingRequest },
                    { "DirectDepositData", SelectedDirectDeposit },
                    { "HasNewProcess", _hasNewProcessWorkflow },
                    { "hasDDReadWrite", HasDDReadWriteHeader }
                };

                await Shell.Current.GoToAsync("DirectDepositPopupAction", dataDictionary);
            }

        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
