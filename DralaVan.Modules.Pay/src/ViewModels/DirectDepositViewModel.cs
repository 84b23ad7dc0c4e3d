/*
 * Backs the direct deposit list page. It fetches the employee's deposit accounts and pending
 * approval checkpoints through the pay service, formats each account's contribution text, and
 * sorts the accounts into personal, other and inactive groups for binding. OnNavigatedTo reads the
 * read-write permission, then loads the checkpoints, then the accounts; this order is needed
 * because the grouping step marks pending states and appends pending new accounts from the stored
 * checkpoints. Refresh, retry and Initialize reload only the accounts and reuse whatever
 * checkpoints are already stored. Tapping an account or a pending request navigates through Shell,
 * passing route parameters built from the primary net account, permission and checkpoint state
 * kept in private fields.
 */
namespace DralaVan.Modules.Pay.ViewModels;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Microsoft.Maui.Controls;

using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

using DralaVan.Shared.Logging;

using DralaVan.Shared.Utilities;

/// <summary>
/// Direct Deposit ViewModel.
/// </summary>
public partial class DirectDepositViewModel : Shared.ViewModels.ViewModelBase, ITapLock
{
    private readonly IAuthenticatedApimClient _mobileAuthApimClient;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    /// <summary>
    /// Built once in the constructor from the authenticated client; the device info handed to it is
    /// read only at that moment.
    /// </summary>
    private readonly IPay _payService;
    private readonly IDeviceInfoHelper _deviceInfo;
    /// <summary>
    /// Size of the Personal Accounts group, including placeholders for pending new accounts.
    /// LoadDDAccountData sets it and the details page receives it.
    /// </summary>
    private int personalAccountsCount;
    /// <summary>
    /// Copied from the authorized access on each navigation to the page, and false until the first
    /// one.
    /// </summary>
    private bool hasDDReadWrite;
    /// <summary>
    /// Set by LoadDDAccountData from the first active partial account of type N. The number field
    /// holds that account's masked number, or an empty string when no such account exists. The add
    /// and details pages receive both values.
    /// </summary>
    private bool hasPrimaryNetAccount;
    private string activePrimaryNetAccountNumber;
    /// <summary>
    /// Pending approval checkpoints, replaced only by a successful GetMultiplePendingCheckpoint.
    /// While this is null, LoadDDAccountData leaves each account's pending flags as the service
    /// returned them.
    /// </summary>
    private List<DirectDepositPendingCheckpoint> _pendingCheckpoints;

    /// <summary>
    /// Initializes a new instance of the <see cref="DirectDepositViewModel"/> class.
    /// </summary>
    /// <param name="appUtil">Service containing application utilities.</param>
    /// <param name="logger">Service for handling exceptions.</param>
    /// <param name="mobileAuthApimclient">Mobile Authenticated APIM Client.</param>
    /// <param name="deiveInfoHelper">Device Info Helper.</param>
    public DirectDepositViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient mobileAuthApimclient, IDeviceInfoHelper deiveInfoHelper)
    {
        this._appUtil = appUtil;
        this._logger = logger;
        this._deviceInfo = deiveInfoHelper;
        this._mobileAuthApimClient = mobileAuthApimclient;
        this._payService = this._mobileAuthApimClient.CreateServiceWithDefaultHeaders<IPay>("MobileAuditInfo", this._deviceInfo.GetDeviceInfo());
        // Starts with the retry state off and the no-records text visible. The failure branches of
        // LoadData flip both values.
        this.RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
        // Puts the retry state back to its starting values before reloading, so the error view
        // clears while the request runs; a new failure sets it again.
        this.RetryCommand = new RelayCommand(async () =>
{
    this.RefreshObj.IsNoRecordsTextVisible = true;

    this.RefreshObj.DataRefresh = false;

    await this.LoadData();
});
        // Toolbar taps go straight to the add flow, without the tap lock used by the list item
        // commands.
        this.ToolBarActionCommand = new RelayCommand(() =>
        {
            this.AddDirectDepositAccount();
        });
    }

    /// <summary>
    /// Gets or sets the refresh state object.
    /// </summary>
    /// <value>
    /// The refresh state object.
    /// </value>
    [ObservableProperty]
    private RefreshObject _refreshObj;

    /// <summary>
    /// Gets a value indicating whether the employee has direct deposit accounts.
    /// </summary>
    /// <value>
    ///   <c>true</c> if there are direct deposit accounts; otherwise, <c>false</c>.
    /// </value>

    [ObservableProperty]
    private bool _hasDirectDepopsitAccounts;

    /// <summary>
    /// Gets a value indicating whether direct deposit read write access is granted.
    /// </summary>
    /// <value>
    ///   <c>true</c> if read write access is granted; otherwise, <c>false</c>.
    /// </value>

    [ObservableProperty]
    private bool _hasDirectDepositReadWrite;

    /// <summary>
    /// Gets a value indicating whether [DD read write header]
    /// </summary>
    [ObservableProperty]
    private bool _hasDDReadWriteHeader;

    /// <summary>
    /// Gets or sets a value indicating whether [is refreshing].
    /// </summary>
    /// <value>
    /// <c>true</c> if [is refreshing]; otherwise, <c>false</c>.
    /// </value>
    [ObservableProperty]
    private bool _isRefreshing;

    /// <summary>
    /// Gets or sets the categorized direct deposit list.
    /// </summary>
    /// <value>
    /// The categorized direct deposit list.
    /// </value>

    [ObservableProperty]
    private ObservableCollection<CategorizedDirectDeposits> _categorizedDirectDepositList;

    /// <summary>
    /// Gets the refresh group command.
    /// </summary>
    /// <value>
    /// The refresh group command.
    /// </value>
    public RelayCommand RefreshGroupCommand => new RelayCommand(async () => await this.ExecuteRefreshCommand());

    /// <summary>
    /// Gets or sets the retry command.
    /// </summary>
    /// <value>
    /// The retry command.
    /// </value>
    public RelayCommand RetryCommand { get; set; }

    /// <summary>
    /// Gets or sets the tool bar action command.
    /// </summary>
    /// <value>
    /// The tool bar action command.
    /// </value>
    public RelayCommand ToolBarActionCommand { get; set; }

    /// <summary>
    /// Gets or sets the tap lock vars.
    /// </summary>
    /// <value>The tap lock vars.</value>
    public TapLockVars TapLockVars { get; set; }

    [RelayCommand]
    private void AddDirectDepositAccount()
    {
        try
        {
            // Tells the add page whether an active primary net account already exists and gives
            // its masked number, as last computed by LoadDDAccountData.
            Dictionary<string, object> routeParams = new Dictionary<string, object>()
            {
                {  "HasPrimaryNetAccount", this.hasPrimaryNetAccount },
                {  "ActivePrimaryNetAccountNumber", this.activePrimaryNetAccountNumber },
            };
            // Navigation is started but not awaited, so the event below is logged as soon as
            // navigation begins.
            Shell.Current.GoToAsync("AddEditDirectDepositAccountView", routeParams);
            this._logger.TrackEvent("Direct Deposit - User clicked on Add New Direct Deposit Account");
        }
        catch (Exception ex)
        {
            this._logger.ReportException(ex);
        }
    }

    /// <summary>
    /// Returns true only when the service answers with a success status and a body read as true. A
    /// failure status or any exception, such as one from a missing selected client, gives false.
    /// </summary>
    private async Task<bool> GetFeatureFlag(string featureName)
    {
        try
        {
            bool isFeatureEnabled = false;
            var response = await this._payService.GetFeatureFlag(this._appUtil.SelectedClient.ClientId, featureName);

            if (response.IsSuccessStatusCode)
            {
                isFeatureEnabled = await ServiceHelper<bool>.ReadResponse(response);
            }

            return isFeatureEnabled;
        }
        catch (Exception ex)
        {
            this._logger.ReportException(ex);
            return false;
        }
    }

    /// <summary>
    /// Called when [navigated to].
    /// </summary>
    public async Task OnNavigatedTo()
    {
        // The permission is read again on every navigation, so list and detail navigation use the
        // current access.
        this.hasDDReadWrite = this._appUtil.AuthorizedAccess.HasInitiateDirectDepositWorkflow;
        this.HasDDReadWriteHeader = this.hasDDReadWrite;
        // Checkpoints must be stored before LoadData runs, because LoadDDAccountData reads them to
        // mark pending accounts and to add pending new ones.
        await this.GetMultiplePendingCheckpoint();
        await this.LoadData();
    }

    [RelayCommand]
    private async Task ViewDirectDeposit(DirectDeposit directDeposit)
    {
        try
        {
            // A false result from AcquireTapLock drops the tap without navigating or logging.
            if (!this.AcquireTapLock())
            {
                return;
            }
            else
            {
                // Details open only when the user has view access and the account can be opened:
                // HasUpdateAccountPendingState is true for every account but a pending new one;
                // otherwise the tap does nothing.
                if (this._appUtil.AuthorizedAccess.HasEmployeeDirectDepositView && directDeposit.HasUpdateAccountPendingState)
                {
                    // HasNewProcess takes only the first stored checkpoint's IsProcessFlow and is
                    // false when no checkpoints are stored. Shell hands each value to the details
                    // page by its exact key name.
                    Dictionary<string, object> routeParams = new Dictionary<string, object>()
                {
                    { "HasDirectDepositReadWrite", this.hasDDReadWrite },
                    { "HasPrimaryNetAccount", this.hasPrimaryNetAccount },
                    { "ActivePrimaryNetAccountNumber", this.activePrimaryNetAccountNumber },
                    { "DirectDepositData", directDeposit },
                    {  "HasNewProcess", this._pendingCheckpoints is not null && this._pendingCheckpoints.Any() ? this._pendingCheckpoints?.FirstOrDefault()?.IsProcessFlow : false },
                    { "PersonalAccountsCount", this.personalAccountsCount },
                };

                    await Shell.Current.GoToAsync("DirectDepositDetailsView", routeParams);
                    // The edit event is logged only for users who can change accounts; view-only
                    // taps navigate without it.
                    if (this.hasDDReadWrite)
                    {
                        this._logger.TrackEvent("Direct Deposit - User clicked on Edit Existing DD Account");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            this._logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task ViewPendingChangeRequest(DirectDeposit directDeposit)
    {
        try
        {
            if (!this.AcquireTapLock())
            {
                return;
            }
            else
            {
                if (directDeposit is not null)
                {
                    // The read-write flag goes under the key hasDDReadWrite here, unlike the
                    // HasDirectDepositReadWrite key given to the details page. Shell matches keys
                    // by exact name.
                    Dictionary<string, object> routeParams = new Dictionary<string, object>()
                    {
                        { "DirectDeposit", directDeposit },
                        { "HasNewProcess", this._pendingCheckpoints is not null && this._pendingCheckpoints.Any() ? this._pendingCheckpoints?.FirstOrDefault()?.IsProcessFlow : false },
                        { "hasDDReadWrite", this.hasDDReadWrite },
                    };

                    await Shell.Current.GoToAsync("DirectDepositChangeRequestView", routeParams);
                    this._logger.TrackEvent("Direct Deposit - User clicked on View Pending change request");
                }
            }
        }
        catch (Exception ex)
        {
            this._logger.ReportException(ex);
        }
    }

    /// <summary>
    /// Called after the page is Initialized.
    /// </summary>
    public async void Initialize()
    {
        // Reloads the accounts without fetching checkpoints, so it relies on whatever
        // OnNavigatedTo last stored. Because it is async void, the caller cannot await the load.
        await this.LoadData();
    }

    private async Task ExecuteRefreshCommand()
    {
        // LoadData catches its own exceptions, so the flag is reset even when the load fails.
        this.IsRefreshing = true;
        await this.LoadData();
        this.IsRefreshing = false;
    }

    /// <summary>
    /// Loads data from service layer.
    /// </summary>
    private async Task LoadData()
    {
        try
        {
            // An expired session sends the user to login and leaves the current list and flags
            // untouched.
            var isSessionValid = await this._appUtil.HasValidSession();
            if (!isSessionValid)
            {
                await this._appUtil.ShowLoginPage();
                return;
            }

            // Cleared before the request, so the flag is true only after a non-empty list has been
            // read.
            this.HasDirectDepopsitAccounts = false;
            // EmployeeUid.Value throws when it is null; the catch below then shows the retry
            // state.
            var response = await this._payService.GetDirectDepositAccounts(
                 this._appUtil.SelectedClient.ClientId,
                 this._appUtil.SelectedClient.EmployeeUid.Value);

            if (response.IsSuccessStatusCode)
            {
                var directDepositList = await ServiceHelper<List<DirectDeposit>>.ReadResponse(response);
                // A successful but null or empty list is treated as no data, not as a failure: the
                // retry state is left alone and the no-data flag is raised.
                // HasDirectDepositReadWrite is set only in the empty, failure and exception
                // branches, so a non-empty load keeps its previous value.
                if (directDepositList is not null && directDepositList.Any())
                {
                    this.HasDirectDepopsitAccounts = true;
                    this.LoadDDAccountData(directDepositList);
                }
                else
                {
                    this.CategorizedDirectDepositList = null;
                    this.HasDirectDepopsitAccounts = false;
                    this.HasDirectDepositReadWrite = this.hasDDReadWrite;
                    this.RefreshObj.IsNoDataFound = true;
                    this._logger.ReportError("direct deposit null or no count");
                }
            }
            else
            {
                // A failed status shows the retry state by hiding the no-records text and turning
                // on DataRefresh. RetryCommand resets both.
                this.HasDirectDepopsitAccounts = false;
                this.HasDirectDepositReadWrite = this.hasDDReadWrite;
                this.RefreshObj.IsNoRecordsTextVisible = false;
                this.RefreshObj.DataRefresh = true;
                this._logger.ReportError($"Api failed with - {response.StatusCode}");
            }
        }
        catch (Exception ex)
        {
            // Exceptions take the same retry path as a failed status.
            this.HasDirectDepopsitAccounts = false;
            this.HasDirectDepositReadWrite = this.hasDDReadWrite;
            this.RefreshObj.DataRefresh = true;
            this.RefreshObj.IsNoRecordsTextVisible = false;
            this._logger.ReportException(ex);
            this._logger.ReportError("exception message : " + ex.Message);
        }
    }

    private void LoadDDAccountData(List<DirectDeposit> directDepositList)
    {
        // Active (Calculate) accounts that take a partial share of pay form the Personal Accounts
        // group. The query is deferred, so each Count or Any below runs it again over the list.
        var partialFrequencyAccounts = directDepositList.Where(x => x.Calculate && !x.IsNonPartialDD);
        // The primary net account is the first personal account of type N. It is found before
        // pending adds are appended, so a pending new type N account is not counted.
        var paycheckAccount = partialFrequencyAccounts.FirstOrDefault(t => t.DirectDepositType == "N");
        this.hasPrimaryNetAccount = paycheckAccount is not null;
        this.activePrimaryNetAccountNumber = paycheckAccount is not null ? paycheckAccount.MaskedAccountNumber : string.Empty;
        foreach (var directDeposit in directDepositList)
        {
            var contributionDisplayText = this.GetDepositContributionText(directDeposit);
            // The frequency label is looked up for every account and then overridden. Inactive
            // accounts get no label. A type N account reads as the remaining pay when other
            // personal accounts exist, and as the entire paycheck when it is the only one.
            // Example: with one type N account and one fixed amount account, both active and
            // partial, Count() is 2, so the N account gets the RemainingPay text.
            var frequencyLabel = AppConstants.DDFrequencies[directDeposit.Frequency];
            if (!directDeposit.Calculate)
            {
                frequencyLabel = string.Empty;
            }
            else if (directDeposit.DirectDepositType == "N" && partialFrequencyAccounts.Count() > 1)
            {
                frequencyLabel = TextHelper.GetText("RemainingPay");
            }
            else if (directDeposit.DirectDepositType == "N" && partialFrequencyAccounts.Count() == 1)
            {
                frequencyLabel = TextHelper.GetText("EntirePaycheck");
            }

            // The contribution text and the label are joined by a space. An inactive account
            // therefore ends up as the NoFunds text followed by a trailing space.
            directDeposit.PayDetailsDisplayText = string.Format("{0} {1}", contributionDisplayText, frequencyLabel);
            if (this._pendingCheckpoints is not null)
            {
                // Checkpoints are matched to accounts by EmployeeAccountMethodUID, and only the
                // first match is used. ToLower makes the operation comparison case-insensitive.
                var pendingCheckpoint = this._pendingCheckpoints.Find(p => p.EmployeeAccountMethodUID == directDeposit.EmployeeAccountMethodUID);
                if (pendingCheckpoint is not null)
                {
                    // An update on an active account and a delete both show the update-pending
                    // link. An update on an inactive account shows the reactivate link. An add
                    // marks the account pending without setting link text. Any other operation
                    // leaves the account unchanged.
                    if (pendingCheckpoint?.CommitOperation?.ToLower() == "update" && directDeposit.Calculate)
                    {
                        directDeposit.HasPendingState = true;
                        directDeposit.AccountStateHyperlinkText = TextHelper.GetText("UpdateAccountPendingApprovalHyperlinkText");
                        directDeposit.CheckpointInstanceUid = pendingCheckpoint.CheckpointInstanceUid;
                    }
                    else if (pendingCheckpoint?.CommitOperation?.ToLower() == "add")
                    {
                        directDeposit.HasPendingState = true;
                        directDeposit.CheckpointInstanceUid = pendingCheckpoint.CheckpointInstanceUid;
                    }
                    else if (pendingCheckpoint?.CommitOperation?.ToLower() == "update" && !directDeposit.Calculate)
                    {
                        directDeposit.HasPendingState = true;
                        directDeposit.AccountStateHyperlinkText = TextHelper.GetText("ReactivateAccountPendingApprovalHyperlinkText");
                        directDeposit.CheckpointInstanceUid = pendingCheckpoint.CheckpointInstanceUid;
                    }
                    else if (pendingCheckpoint?.CommitOperation?.ToLower() == "delete")
                    {
                        directDeposit.HasPendingState = true;
                        directDeposit.AccountStateHyperlinkText = TextHelper.GetText("UpdateAccountPendingApprovalHyperlinkText");
                        directDeposit.CheckpointInstanceUid = pendingCheckpoint.CheckpointInstanceUid;
                    }
                }
                else
                {
                    // A pending flag that came from the service is dropped when no stored
                    // checkpoint matches the account.
                    directDeposit.HasPendingState = false;
                }
            }
        }
        var categorizedDirectDeposits = new ObservableCollection<CategorizedDirectDeposits>();
        // Pending new accounts are appended only inside this block, so they appear only when at
        // least one active partial account already exists. Groups are added in the order personal,
        // other, inactive, and a group with no accounts is left out.
        if (partialFrequencyAccounts is not null && partialFrequencyAccounts.Any())
        {
            var pendingData = this.CheckForNewDDAccountRequest(partialFrequencyAccounts);
            if (pendingData is not null && pendingData.Any())
            {
                partialFrequencyAccounts = pendingData;
            }

            // The count includes pending placeholders. For example, two active partial accounts
            // plus one pending add give 3.
            this.personalAccountsCount = partialFrequencyAccounts.Count();
            CategorizedDirectDeposits accounts = new CategorizedDirectDeposits(TextHelper.GetText("PersonalAccounts"));
            accounts.AddRange(partialFrequencyAccounts);
            categorizedDirectDeposits.Add(accounts);
        }

        // Active accounts that are not partial go to Other Accounts, and inactive accounts go to
        // Inactive Accounts whatever their partial flag. The three filters therefore put each
        // listed account in exactly one group.
        var nonPartialFrequencyAccounts = directDepositList.Where(x => x.Calculate && x.IsNonPartialDD);
        if (nonPartialFrequencyAccounts is not null && nonPartialFrequencyAccounts.Any())
        {
            CategorizedDirectDeposits other = new CategorizedDirectDeposits(TextHelper.GetText("OtherAccounts"));
            other.AddRange(nonPartialFrequencyAccounts);
            categorizedDirectDeposits.Add(other);
        }

        var nonCalculateAccounts = directDepositList.Where(x => !x.Calculate);
        if (nonCalculateAccounts is not null && nonCalculateAccounts.Any())
        {
            CategorizedDirectDeposits inactives = new CategorizedDirectDeposits(TextHelper.GetText("InactiveAccounts"));
            inactives.AddRange(nonCalculateAccounts);
            categorizedDirectDeposits.Add(inactives);
        }

        // The whole collection is replaced rather than edited, so the bound list receives a single
        // property change.
        this.CategorizedDirectDepositList = categorizedDirectDeposits;
    }

    private IEnumerable<DirectDeposit> CheckForNewDDAccountRequest(IEnumerable<DirectDeposit> directDepositAccounts)
    {
        // Works on a copy so the input query is untouched. With no stored checkpoints, the copy is
        // returned as it is.
        var resultedAccounts = new List<DirectDeposit>(directDepositAccounts);
        if (this._pendingCheckpoints is not null && this._pendingCheckpoints.Any())
        {
            // FindAll returns an empty list, not null, when nothing matches; in that case no
            // placeholder is made.
            var addInstances = this._pendingCheckpoints.FindAll(p => p.CommitOperation?.ToLower() == "add");
            if (addInstances is not null)
            {
                foreach (var item in addInstances)
                {
                    // Builds a placeholder from the checkpoint's fields.
                    // HasUpdateAccountPendingState false stops ViewDirectDeposit from opening
                    // details for it. The placeholder never passes through the formatting loop, so
                    // its PayDetailsDisplayText is not set there.
                    DirectDeposit newAccountInstance = new DirectDeposit
                    {
                        EmployeeAccountMethodUID = item.EmployeeAccountMethodUID,
                        CheckpointInstanceUid = item.CheckpointInstanceUid,
                        BankName = item.BankName,
                        AccountType = item.AccountType,
                        MaskedAccountNumber = item.MaskedAccountNumber,
                        DirectDepositType = item.DirectDepositType,
                        DeductionCode = item.DeductionCode,
                        HasPendingState = true,
                        HasUpdateAccountPendingState = false,
                        AccountStateHyperlinkText = TextHelper.GetText("AddccountPendingApprovalHyperlinkText"),
                    };
                    resultedAccounts.Add(newAccountInstance);
                }
            }
        }

        return resultedAccounts;
    }

    private string GetDepositContributionText(DirectDeposit directDeposit)
    {
        try
        {
            // Checks run in order. An inactive account shows NoFunds even when it has an amount,
            // and a net account shows the primary net text whatever its amount or rate. Otherwise
            // a rate alone uses SetDisplayRate. An amount alone is shown as currency with two
            // decimals in the current culture (for example 150 becomes $150.00 under en-US),
            // followed by the earnings text. When both are present, the result is the amount, the
            // And text, then the rate text. A null account, or one with neither value, yields an
            // empty string.
            string displayAmountOrRate = string.Empty;
            string resultedRate = string.Empty;
            if (directDeposit is not null)
            {
                if (!directDeposit.Calculate)
                {
                    displayAmountOrRate = TextHelper.GetText("NoFunds");
                }
                else if (directDeposit.IsNet)
                {
                    displayAmountOrRate = TextHelper.GetText("PrimaryNetAccount");
                }
                else if (!directDeposit.Amount.HasValue && directDeposit.Rate.HasValue)
                {
                    displayAmountOrRate = this.SetDisplayRate(directDeposit);
                }
                else if (directDeposit.Amount.HasValue && !directDeposit.Rate.HasValue)
                {
                    displayAmountOrRate = string.IsNullOrWhiteSpace(directDeposit.Amount.ToString()) ? string.Empty : $"{directDeposit.Amount:c2}{TextHelper.GetText("OfYourEarnings")}";
                }
                else if (directDeposit.Amount.HasValue && directDeposit.Rate.HasValue)
                {
                    resultedRate = this.SetDisplayRate(directDeposit);
                    displayAmountOrRate = $"{directDeposit.Amount:c2}{TextHelper.GetText("And")}{resultedRate}";
                }
                else
                {
                    displayAmountOrRate = string.Empty;
                }
            }

            return displayAmountOrRate;
        }
        catch (Exception ex)
        {
            // A formatting error gives an empty contribution text for this one account instead of
            // stopping the whole list from loading.
            this._logger.ReportException(ex);
            return string.Empty;
        }
    }

    private async Task GetMultiplePendingCheckpoint()
    {
        try
        {
            // Checkpoints are kept only when this call returns exactly 200 with a list, even an
            // empty one. Otherwise the previously stored list stays in place.
            var response = await this._payService.GetMultiplePendingCheckpoint(this._appUtil.SelectedClient.ClientId, this._appUtil.SelectedClient.EmployeeUid);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var data = await ServiceHelper<List<DirectDepositPendingCheckpoint>>.ReadResponse(response);
                if (data is not null)
                {
                    this._pendingCheckpoints = data;
                }
            }
        }
        catch (Exception ex)
        {
            // A failure is only logged, so LoadData still runs afterwards using the previously
            // stored checkpoints.
            this._logger.ReportException(ex);
        }
    }

    /// <summary>
    /// Both callers pass only accounts whose Rate has a value, because Rate.Value throws when it is
    /// null; for them the HasValue check at the end always holds.
    /// </summary>
    private string SetDisplayRate(DirectDeposit directDeposit)
    {
        int decimalLength = 0;
        // The decimal count is read from the invariant string, so the separator is always a
        // period. For example, 12.5 becomes "12.5", splits to "5", and gives a length of 1.
        if ((directDeposit.Rate.Value % 1) != 0)
        {
            var rateValues = directDeposit.Rate.Value.ToString(CultureInfo.InvariantCulture).Split('.');
            decimalLength = rateValues.LastOrDefault().Length;
        }

        string _rate;
        // Each case shows exactly that many decimals. \% is an escaped literal percent sign, so
        // the value is not multiplied by 100 as an unescaped % would cause. For example, 12.5 with
        // #.0\% prints 12.5% and 7 with #\% prints 7%. The # before the point drops a zero integer
        // part, so 0.25 prints .25%.
        switch (decimalLength)
        {
            case 0:
                _rate = $"{directDeposit.Rate:#\\%}";
                break;
            case 1:
                _rate = $"{directDeposit.Rate:#.0\\%}";
                break;
            case 2:
                _rate = $"{directDeposit.Rate:#.00\\%}";
                break;
            case 3:
                _rate = $"{directDeposit.Rate:#.000\\%}";
                break;
            case 4:
                _rate = $"{directDeposit.Rate:#.0000\\%}";
                break;
            // Five or more decimals leave the percentage part empty, so only the earnings text is
            // returned.
            default:
                _rate = string.Empty;
                break;
        }

        return directDeposit.Rate.HasValue ? $"{_rate}{TextHelper.GetText("OfYourEarnings")}" : string.Empty;
    }
}
