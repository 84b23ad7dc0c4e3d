/*
 * Drives the time sheet page for one pay period. Shell navigation supplies the summary, processing
 * date and current-period flag through query properties. Initialize or OnNavigatedTo then runs
 * LoadData, which fetches that date range's daily detail, fills the display fields on the main
 * thread, and then fetches the approval summary to set exception, approval and verbiage state.
 * Tapping a day opens the detail page with the same context. Approving asks the user to confirm,
 * posts the period's start and end dates and shows the returned approval time. CountAllocations
 * tallies distinct allocation group ids across the loaded days.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Net;

namespace DralaVan.Modules.TimeSheet.ViewModels;

[QueryProperty(nameof(PayPeriodTimeSheetSummary), nameof(PayPeriodTimeSheetSummary))]
[QueryProperty(nameof(ProcessingDate), "processingDate")]
[QueryProperty(nameof(CurrentPayPeriod), "currentPayPeriod")]
public partial class PayPeriodTimeSheetViewModel : ViewModelBase, ITapLock
{
    /// <summary>
    /// Tap-lock state behind AcquireTapLock; when that call returns false, DaySelection returns
    /// without navigating.
    /// </summary>
    public TapLockVars TapLockVars { get; set; }

    /// <summary>
    /// Resets the empty-state flags to their constructor values and reloads the period.
    /// </summary>
    public RelayCommand RetryCommand { get; set; }

    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly IAppUtil _appUtil;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IAppConfiguration _appConfig;
    private readonly IAlertsHelper _alertsHelper;
    private readonly ILogger _logger;
    private readonly IToast _toastHelper;

    private readonly Services.ITimeSheet _timeSheetApi;

    [ObservableProperty]
    private DateTime _processingDate;

    [ObservableProperty]
    private bool _hasPayPeriodData;

    /// <summary>
    /// Flags the view reads for its no-records and no-data states.
    /// </summary>
    [ObservableProperty]
    public RefreshObject _refreshObj;

    [ObservableProperty]
    private string _payPeriodDatesText;

    [ObservableProperty]
    private string _thisPeriodEndsInDays;

    /// <summary>
    /// Set from the "currentPayPeriod" query value; it picks the current or previous fields of the
    /// approval summary and gates the ends-in text.
    /// </summary>
    [ObservableProperty]
    public bool _currentPayPeriod;

    [ObservableProperty]
    private bool _isApprovalVisible;

    [ObservableProperty]
    private TimeSheetDailyDetail _payPeriodData;

    [ObservableProperty]
    private Models.TimeSheetSummary _payPeriodTimeSheetSummary;

    [ObservableProperty]
    private List<TimeCardApprovalResponse> _timeCardApprovals;

    [ObservableProperty]
    private string _approvalVerbiage;

    [ObservableProperty]
    private TimeCardApprovalSummary _timeSheetApprovalSummaryData;

    [ObservableProperty]
    private bool _timeSheetHasExceptions;

    [ObservableProperty]
    private bool _isApproveTimeSheetInfoVisible;

    [ObservableProperty]
    private bool _isTimeSheetApprovalAllowed;

    /// <summary>
    /// True when any loaded day has IsLocked set.
    /// </summary>
    [ObservableProperty]
    private bool _isLocked = false;

    [ObservableProperty]
    private string _payPeriodLabel;

    [ObservableProperty]
    private TimeCardApprovalResponse _timeSheetApprovalPostDetailsData;

    [ObservableProperty]
    private string _payPeriodTotal;

    /// <summary>
    /// Accumulates group ids across calls; counting applies Distinct, so repeated ids count once.
    /// </summary>
    [ObservableProperty]
    private List<string> _allocations;

    [ObservableProperty]
    private string _allocationCount;

    public PayPeriodTimeSheetViewModel(IAppUtil appUtil, IActivityIndicator activityIndicator, IAppConfiguration appConfig, IAlertsHelper alertsHelper,
                                       IMobileAuthHcmClient mobileAuthHcmClient, ILogger logger, IToast toastHelper)
    {
        _appUtil = appUtil;
        _activityIndicator = activityIndicator;
        _appConfig = appConfig;
        _alertsHelper = alertsHelper;
        _mobileAuthHcmClient = mobileAuthHcmClient;
        _logger = logger;
        _toastHelper = toastHelper;
        // Cleared here, so OnNavigatedTo reloads only after something sets the flag true again.
        _appUtil.RefreshTimeSheet = false;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };

        RetryCommand = new RelayCommand(async () =>
        {
            RefreshObj.IsNoRecordsTextVisible = true;
            RefreshObj.DataRefresh = false;
            await LoadData();
        });

        Allocations = new List<string>();
        // One service proxy is created per view model and reused by every request below.
        _timeSheetApi = _mobileAuthHcmClient.CreateService<Services.ITimeSheet>();
        TimeSheetApprovalPostDetailsData = new();
    }

    [RelayCommand]
    private async Task DaySelection(object args)
    {
        try
        {
            // The session is checked before taking the tap lock, so an expired session goes to
            // login without holding the lock.
            var isValid = await _appUtil.HasValidSession();
            if (!isValid)
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            if (!this.AcquireTapLock())
                return;

            // A non-TimeCardDay argument makes this cast throw, and the catch below logs it
            // instead of navigating.
            var data = new Dictionary<string, object>
            {
                { "timeSheetDayInfo", (TimeCardDay)args },
                { "payPeriodTimeSheetSummary", PayPeriodTimeSheetSummary },
                { "payPeriodData", PayPeriodData },
                { "currentPayPeriod", CurrentPayPeriod },
                { "processingDate", ProcessingDate }
            };

            await Shell.Current.GoToAsync("TimeSheetDetails", data);

        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    /// <summary>
    /// async void: LoadData and CountAllocations each catch and log their own exceptions.
    /// </summary>
    public async void Initialize()
    {
        await LoadData();
        CountAllocations();
    }

    private async Task LoadData()
    {
        try
        {

            // Dates are sent as yyyy-MM-dd; a null summary sends null start and end dates.
            var httpResponse = await _timeSheetApi.GetTimeSheet(_appUtil.SelectedClient.ClientId, (long)_appUtil.SelectedClient.EmployeeUid,
                ProcessingDate.ToString("yyyy-MM-dd"), PayPeriodTimeSheetSummary?.Start_Date.ToString("yyyy-MM-dd"), PayPeriodTimeSheetSummary?.End_Date.ToString("yyyy-MM-dd"));

            // Any status other than OK leaves every property unchanged and shows nothing to the
            // user.
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                var result = await ServiceHelper<TimeSheetDailyDetail>.ReadResponse(httpResponse);
                if (result != null)
                {
                    // Queues the display update on the main thread; the approval request below is
                    // made meanwhile.
                    Initialize(result);

                    var summaryResponse = await _timeSheetApi.GetEmployeeTimecardApprovalSummary(_appUtil.SelectedClient.ClientId, (long)_appUtil.SelectedClient.EmployeeUid);

                    if (summaryResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var summaryResult = await ServiceHelper<TimeCardApprovalSummary>.ReadResponse(summaryResponse);

                        if (summaryResult != null)
                        {
                            TimeSheetApprovalSummaryData = summaryResult;
                            // Server and app-level exception flags are OR-ed for the chosen
                            // period; either one marks the sheet as having exceptions.
                            TimeSheetHasExceptions = CurrentPayPeriod ? (TimeSheetApprovalSummaryData.CurrentTimeCardHasExceptions || _appUtil.HasCurrentPayPeriodExceptions) :
                                (TimeSheetApprovalSummaryData.PreviousTimeCardHasExceptions || _appUtil.HasPreviousPayPeriodExceptions);
                            // Approval needs both a pending approval and no exceptions. For
                            // example, current period needs approval but the app flag reports
                            // exceptions: TimeSheetHasExceptions is true, so approval is not
                            // allowed.
                            IsTimeSheetApprovalAllowed = (CurrentPayPeriod ? TimeSheetApprovalSummaryData.CurrentTimeCardNeedsApproval :
                                TimeSheetApprovalSummaryData.PreviousTimeCardNeedsApproval) && !TimeSheetHasExceptions;
                            // Always shown for the current period; for the previous one only when
                            // it has exceptions.
                            IsApproveTimeSheetInfoVisible = CurrentPayPeriod || (TimeSheetApprovalSummaryData.PreviousTimeCardHasExceptions || _appUtil.HasPreviousPayPeriodExceptions);
                            ApprovalVerbiage = summaryResult.ApprovalCheckboxVerbiage;
                            TimeCardApprovals = CurrentPayPeriod ? TimeSheetApprovalSummaryData.CurrenTimeCardApprovals : TimeSheetApprovalSummaryData.PreviousTimeCardApprovals;

                            // Skipped if the chosen approval list is null. Any exception in this
                            // block goes to the catch below, so HasPayPeriodData and the
                            // no-records flag are then not updated.
                            TimeCardApprovals?.ForEach(e =>
                            {
                                // Exact, case-sensitive match of "First Last" against UserName: a
                                // match gives "You" followed by the approved-at text and date
                                // string, otherwise the approver's name starts it.
                                e.FormattedApprovalText = e.UserName.Equals(_appUtil.UserInfo.FirstName + " " + _appUtil.UserInfo.LastName) ? string.Format("{0} {1} {2}", ResourceHelper.GetText("You"), ResourceHelper.GetText("ApprovedAt"), e.DateApprovedString) : string.Format("{0} {1} {2}", e.UserName, ResourceHelper.GetText("ApprovedAt"), e.DateApprovedString);
                            });
                        }
                    }

                    // Reached even when the summary call fails, so the days show with the approval
                    // state untouched.
                    RefreshObj.IsNoRecordsTextVisible = false;
                    HasPayPeriodData = true;
                }
                else
                {
                    // An OK response with no readable body is treated as no data for the period.
                    HasPayPeriodData = false;
                    PayPeriodData = null;
                    RefreshObj.IsNoDataFound = true;
                }
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    public void Initialize(TimeSheetDailyDetail data)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (data == null)
            {
                RefreshObj.IsNoDataFound = true;
                return;
            }

            PayPeriodData = data;

            var lockedIndex = PayPeriodData.TimeCardDays.FindIndex(x => x.IsLocked == true);
            IsLocked = lockedIndex < 0 ? false : true;

            string endsInDaysText = string.Empty;
            if (CurrentPayPeriod)
            {
                // Whole days between the dates. End on the 15th, processing on the 12th gives 3,
                // formatted with EndsInDaysFormat; a negative count leaves the text empty.
                var daysTillEnd = (data.PayPeriodEndDate.Date - ProcessingDate.Date).Days;
                if (daysTillEnd == 0)
                {
                    endsInDaysText = string.Format(ResourceHelper.GetText("EndsToday"));
                }
                else if (daysTillEnd == 1)
                {
                    endsInDaysText = string.Format(ResourceHelper.GetText("EndsIn1DayFormat"));
                }
                else if (daysTillEnd > 1)
                {
                    endsInDaysText = string.Format(ResourceHelper.GetText("EndsInDaysFormat"), daysTillEnd);
                }
            }
            ThisPeriodEndsInDays = endsInDaysText;

            // Both ends formatted like "Jan 05, 2024" and joined with " - ".
            PayPeriodDatesText = string.Format("{0} - {1}", data.PayPeriodStartDate.ToString("MMM dd, yyyy"), data.PayPeriodEndDate.ToString("MMM dd, yyyy"));
            // Hours are summed and formatted to two decimals, e.g. 8 and 7.5 give "15.50"; null
            // DateHours gives a null total.
            PayPeriodTotal = PayPeriodData?.DateHours?.Sum(d => d.Hours).ToString("0.00");
        });
    }

    [RelayCommand]
    private async Task SubmitTimeSheetApproval()
    {
        // Guard against running while approval is not allowed, using the flag LoadData set.
        if (!IsTimeSheetApprovalAllowed)
            return;

        // The confirmation text is the approval checkbox verbiage from the summary.
        var confirmApproval = await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Zallaria"), TimeSheetApprovalSummaryData.ApprovalCheckboxVerbiage,
            ResourceHelper.GetText("Yes"), ResourceHelper.GetText("No"));

        if (confirmApproval)
        {
            // Shown only after the user confirms; PostTimeSheet's finally hides it, and declining
            // leaves it alone.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _activityIndicator?.ShowActivityIndicator();
            });

            await PostTimeSheet();
        }
    }

    private async Task PostTimeSheet()
    {
        try
        {
            try
            {
                // Start and end come from the loaded PayPeriodData, so this depends on LoadData
                // having succeeded.
                var postData = new TimeCardApprovalRequest
                {
                    ClientId = _appUtil.SelectedClient.ClientId,
                    EmployeeUid = (long)_appUtil.SelectedClient.EmployeeUid,
                    StartDate = DateTimeHelper.Get_enUS_DateString(PayPeriodData.StartDate),
                    EndDate = DateTimeHelper.Get_enUS_DateString(PayPeriodData.EndDate),
                };

                var response = await _timeSheetApi.PostTimeCardApproval(postData);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Cleared on any OK status before the body is checked, so a second approval is
                    // blocked even if the body lacks a date.
                    IsTimeSheetApprovalAllowed = false;
                    TimeSheetApprovalPostDetailsData = JsonConvert.DeserializeObject<TimeCardApprovalResponse>(await response.Content.ReadAsStringAsync());

                    if (TimeSheetApprovalPostDetailsData != null && !string.IsNullOrWhiteSpace(TimeSheetApprovalPostDetailsData.DateApprovedString))
                    {
                        IsApprovalVisible = true;
                        // The approval time is rendered as h:mm tt with an ET suffix, e.g. "3:05
                        // PM ET".
                        TimeSheetApprovalPostDetailsData.FormattedApprovalText = $"{ResourceHelper.GetText("YouApprovedTodayAt")} {TimeSheetApprovalPostDetailsData.DateApproved:h:mm tt} ET";
                        // This success text comes from the TimeOff module's TextHelper, not
                        // ResourceHelper.
                        _toastHelper.ShowToast(Modules.TimeOff.Helpers.TextHelper.GetText("TimeSheetApprovalSuccess"), true, true, false);
                    }
                    else
                    {
                        await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("TimeSheetApprovalError"), ResourceHelper.GetText("TimeSheetApprovalErrorMessage"), ResourceHelper.GetText("Ok"));
                    }
                }
                else
                {
                    await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("TimeSheetApprovalError"), ResourceHelper.GetText("TimeSheetApprovalErrorMessage"), ResourceHelper.GetText("Ok"));
                }
            }
            catch (AppNetworkError ex)
            {
                _logger.ReportException(ex);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
                _logger.TrackEvent("TimeCard: Network error approving timecard");
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), ResourceHelper.GetText("Ok"));
                _logger.TrackEvent("TimeCard: Unknown error approving timecard");
            }
        }
        finally
        {
            // Runs on every path, including after an error alert is dismissed.
            _activityIndicator?.HideActivityIndicator();
        }
    }

    /// <summary>
    /// Applies the same "You" or user-name formatting used in LoadData's loop to one approval.
    /// </summary>
    private void ApprovalUpdate(TimeCardApprovalResponse e)
    {
        e.FormattedApprovalText = e.UserName.Equals(_appUtil.UserInfo.FirstName + " " + _appUtil.UserInfo.LastName) ? string.Format("{0} {1} {2}", ResourceHelper.GetText("You"), ResourceHelper.GetText("ApprovedAt"), e.DateApprovedString)
             : string.Format("{0} {1} {2}", e.UserName, ResourceHelper.GetText("ApprovedAt"), e.DateApprovedString);
    }

    private void CountAllocations()
    {
        try
        {
            // A null PayPeriodData or HourList throws here; the catch logs it and AllocationCount
            // keeps its previous value.
            foreach (var timeCardDay in PayPeriodData?.TimeCardDays)
            {
                foreach (var hour in timeCardDay.HourList)
                {
                    // Hours with no association, or whose group id equals the empty Guid string,
                    // are skipped.
                    if (hour.AllocationHourAssociation != null && !hour.AllocationHourAssociation.AllocationGroupId.Equals(Guid.Empty.ToString()))
                    {
                        Allocations.Add(hour.AllocationHourAssociation.AllocationGroupId);
                    }
                }
            }

            // Counted as distinct ids, e.g. ids A, A, B give "2".
            AllocationCount = Allocations?.Distinct()?.Count().ToString();
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    public async void OnNavigatedTo()
    {
        // With a pending refresh and DoNotRefreshOnBackNavigation set, only LoadData runs, wrapped
        // in the indicator. With that flag clear, a full Initialize runs. With the flag set and no
        // pending refresh, nothing happens.
        if (_appUtil.RefreshTimeSheet && DoNotRefreshOnBackNavigation)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _activityIndicator?.ShowActivityIndicator();
            });

            await LoadData();

            MainThread.BeginInvokeOnMainThread(() =>
            {
                _activityIndicator?.HideActivityIndicator();
            });
        }
        else if (!DoNotRefreshOnBackNavigation)
        {
            Initialize();
        }
    }
}
