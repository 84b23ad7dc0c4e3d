/*
 * Drives a per-day timesheet allocation screen. It fetches the pay period's timecard into
 * PayPeriodData and the period's allocations into TimeSheetDailyAllocations. It then expands every
 * allocation group into one row per day of the period and shows the rows for one day at a time.
 * Shell navigation fills PayPeriodData, PayPeriodTimeSheetSummary and TimeCardDayInfo through
 * query properties before OnNavigatedTo runs Initialize, which loads only what is still missing.
 * BuildCompletePayPeriodDailyDisplayList must fill PayPeriodAllocations before
 * BuildAllocationsDisplay filters it for currentDate, and the day, total and delete logic all read
 * that shared list. Posting or deleting hours calls the timesheet service, then ReloadPage
 * refetches both datasets and returns to the same day.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Config;
using DralaVan.Modules.TimeOff;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.Services;
using DralaVan.Shared;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using TextHelper = DralaVan.Modules.TimeOff.Helpers.TextHelper;

namespace DralaVan.Modules.TimeSheet.ViewModels
{
    [QueryProperty(nameof(NavigatedBack), nameof(NavigatedBack))]
    [QueryProperty(nameof(RefreshData), nameof(RefreshData))]
    [QueryProperty(nameof(PayPeriodTimeSheetSummary), "payPeriodTimeSheetSummary")]
    [QueryProperty(nameof(PayPeriodData), "payPeriodData")]
    [QueryProperty(nameof(TimeCardDayInfo), "timeSheetDayInfo")]
    [QueryProperty(nameof(CurrentPayPeriod), "currentPayPeriod")]
    [QueryProperty(nameof(ProcessingDate), "processingDate")]
    public partial class TimeSheetDetailsViewModel : ViewModelBase, ITapLock
    {
        /// <summary>
        /// Pattern for both ends of the pay period label built in LoadData, giving the month
        /// abbreviation, a two-digit day and a four-digit year.
        /// </summary>
        private const string DATEFORMAT = "MMM dd, yyyy";

        /// <summary>
        /// Factory for the timesheet API; every call site creates a fresh ITimeSheet client from
        /// it.
        /// </summary>
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAppUtil _appUtil;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAppConfiguration _appConfig;
        private readonly IAlertsHelper _alertsHelper;
        private readonly ILogger _logger;
        private readonly IToast _toastHelper;

        /// <summary>
        /// Set true only after LoadData has built a day's display; HandleError sets it back to
        /// false.
        /// </summary>
        [ObservableProperty]
        private bool _hasDailyData;

        /// <summary>
        /// When true, LoadData opens on today's date instead of selectedDate. LoadTimeSheetData
        /// sets it on a first (non-update) load, and ReloadPage clears it so a reload stays on the
        /// current day.
        /// </summary>
        bool showToday;
        /// <summary>
        /// Filled from the "currentPayPeriod" navigation parameter.
        /// </summary>
        [ObservableProperty]
        private bool _currentPayPeriod;

        /// <summary>
        /// Number of allocation rows for the day on screen, kept in step with DailyAllocations.
        /// </summary>
        [ObservableProperty]
        private int _allocationsCount;

        /// <summary>
        /// Full grid with one row per allocation group per day of the pay period. For example,
        /// three groups over a 14-day period give 42 rows. Day filtering, group totals for editing
        /// and the delete confirmation all read this list.
        /// </summary>
        private List<TimeSheetDailyDisplay> PayPeriodAllocations;
        /// <summary>
        /// Latest allocations response from the server. It supplies AllocationDetails,
        /// UnAllocatedHours and UnallocatedTotalHours, and it is passed to the add/edit page.
        /// </summary>
        private TimeSheetDailyAllocations TimeSheetDailyAllocations;
        /// <summary>
        /// Day currently on screen. Only BuildAllocationsDisplay assigns it. Prev/next stepping,
        /// posting hours and ReloadPage all work from it.
        /// </summary>
        private DateTime currentDate;
        /// <summary>
        /// Filled from the "processingDate" navigation parameter.
        /// </summary>
        private DateTime ProcessingDate;
        /// <summary>
        /// Day to show after a reload. It comes from TimeCardDayInfo in Initialize or from
        /// currentDate in ReloadPage, and it is also the as-of date for the timecard request when
        /// IsUpdate is true.
        /// </summary>
        private DateTime selectedDate;
        /// <summary>
        /// Group picked by SelectAllocationCommand; an empty value sends the add/edit page into add
        /// mode.
        /// </summary>
        private string _selectedGroupId;
        /// <summary>
        /// Sum of project-timesheet hours for the selected group across every day of the period,
        /// not just the day on screen.
        /// </summary>
        private double _selectedGroupIdHours;
        /// <summary>
        /// Sum of hours from other sources for the selected group across the whole period.
        /// </summary>
        private double _selectedGroupIdOtherHours;


        /// <summary>
        /// Filled from the "NavigatedBack" navigation parameter.
        /// </summary>
        private bool NavigatedBack { get; set; }

        /// <summary>
        /// When a caller navigates here with this set, OnNavigatedTo reloads the page and shows the
        /// "updated" toast.
        /// </summary>
        public bool RefreshData { get; set; }

        /// <summary>
        /// Drives the retry and no-records UI. HandleError turns on DataRefresh and hides the
        /// no-records text; RetryCommand and a first timecard load restore the opposite state.
        /// </summary>
        [ObservableProperty]
        private RefreshObject _refreshObj;

        /// <summary>
        /// Localized label text read from the timesheet module's own TextHelper, not the TimeOff
        /// one aliased above.
        /// </summary>
        public string ManagerHoursText => DralaVan.Modules.TimeSheet.Helpers.TextHelper.GetText("ManagerHours");

        /// <summary>
        /// Set after a post or a successful delete. While true, LoadTimeSheetData requests the
        /// timecard as of selectedDate rather than today and leaves RefreshObj untouched.
        /// </summary>
        public bool IsUpdate { get; set; }


        /// <summary>
        /// True while the day on screen is before PayPeriodData.EndDate; this gates the "next"
        /// branch of ShowDayDetailsCommand.
        /// </summary>
        [ObservableProperty]
        private bool _hasNext;

        /// <summary>
        /// True while the day on screen is after PayPeriodData.StartDate; this gates the "previous"
        /// branch.
        /// </summary>
        [ObservableProperty]
        private bool _hasPrev;

        /// <summary>
        /// Heading for the day on screen, built in BuildAllocationsDisplay as weekday, an optional
        /// "Today" marker, then month and day.
        /// </summary>
        [ObservableProperty]
        private string _dayDetail;

        [ObservableProperty]
        private TimeSheetSummary _payPeriodTimeSheetSummary;

        [ObservableProperty]
        private TimeSheetDailyDetail _payPeriodData;

        [ObservableProperty]
        private TimeCardDay _timeCardDayInfo;

        /// <summary>
        /// Pay period range label, formatted with DATEFORMAT from the summary's start and end
        /// dates.
        /// </summary>
        [ObservableProperty]
        private string _payPeriodValue;

        [ObservableProperty]
        private bool _hasAllocations;

        private List<TimeSheetDailyDisplay> _dailyAllocations;
        /// <summary>
        /// Rows for the day on screen. The hand-written setter keeps HasAllocations in step: null
        /// or an empty list gives false, and anything else gives true.
        /// </summary>
        public List<TimeSheetDailyDisplay> DailyAllocations
        {
            get { return _dailyAllocations; }
            set
            {
                SetProperty(ref _dailyAllocations, value);
                if (_dailyAllocations == null || !_dailyAllocations.Any())
                {
                    HasAllocations = false;
                }
                else
                {
                    HasAllocations = true;
                }
            }
        }

        /// <summary>
        /// Unallocated (punched) hours for the day on screen, as a string truncated to two
        /// decimals.
        /// </summary>
        [ObservableProperty]
        private string _punchedHours;

        [ObservableProperty]
        private bool _hasPunchedHours;

        /// <summary>
        /// Day total: allocated hours, other-source hours and punched hours for the day on screen.
        /// </summary>
        [ObservableProperty]
        private string _todayHours;

        /// <summary>
        /// Period total: all rows' hours and other hours plus the server's unallocated total for
        /// the period.
        /// </summary>
        [ObservableProperty]
        private string _totalHours;

        /// <summary>
        /// False when the matching timecard day is locked or when the timecard has no days at all.
        /// </summary>
        [ObservableProperty]
        private bool _isDayEditable;

        public RelayCommand RetryCommand { get; set; }
        /// <summary>
        /// Lock state used by AcquireTapLock to block a repeated tap while navigation is in
        /// progress.
        /// </summary>
        public TapLockVars TapLockVars { get; set; }

        /// <summary>
        /// The argument "previous" steps back one day; any other value, including null, steps
        /// forward one day.
        /// </summary>
        public RelayCommand<string> ShowDayDetailsCommand { get; set; }

        /// <summary>
        /// A null parameter keeps the previously stored group fields; a row fills them before the
        /// add/edit page opens.
        /// </summary>
        public RelayCommand<TimeSheetDailyDisplay> SelectAllocationCommand { get; set; }
        
        public TimeSheetDetailsViewModel(IAppUtil appUtil, IActivityIndicator activityIndicator, IAppConfiguration appConfig, IAlertsHelper alertsHelper, IMobileAuthHcmClient mobileAuthHcmClient, ILogger logger, IToast toastHelper)
        {
            _appUtil = appUtil;
            _activityIndicator = activityIndicator;
            _appConfig = appConfig;
            _alertsHelper = alertsHelper;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _logger = logger;
            _toastHelper = toastHelper;

            // Starts from a first-load state, so the timecard is fetched as of today and the
            // shared refresh flag on IAppUtil is cleared.
            showToday = false;
            IsUpdate = false;
            _appUtil.RefreshTimeSheet = false;
            RefreshObj = new RefreshObject()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true,
            };

            // Resets the retry UI and reruns only LoadData. It reuses the existing PayPeriodData,
            // and LoadData does nothing if that is still missing.
            RetryCommand = new RelayCommand(async () => {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await LoadData();
            });

            ShowDayDetailsCommand = new RelayCommand<string>((args) =>
            {

                // The indicator wraps the synchronous day change; BuildAllocationsDisplay does no
                // I/O.
                _activityIndicator?.ShowActivityIndicator();

                for (int i = 0; i < 200000; i++)
                {
                }

                switch (args)
                {
                    case "previous":
                        // The HasPrev and HasNext guards keep currentDate inside the pay period's
                        // StartDate..EndDate range.
                        if (HasPrev)
                        {
                            var newDate = currentDate.AddDays(-1);
                            BuildAllocationsDisplay(newDate);
                        }
                        break;
                    default:
                        if (HasNext)
                        {
                            var newDate = currentDate.AddDays(1);
                            BuildAllocationsDisplay(newDate);
                        }
                        break;
                }
                _activityIndicator?.HideActivityIndicator();
            });

            SelectAllocationCommand = new RelayCommand<TimeSheetDailyDisplay>(async (TimeSheetDailyDisplay param) =>
            {
                if(param != null)
                {
                    _selectedGroupId = param.GroupId;
                    // Group totals span the whole period. For example, a group with 2.0 hours on
                    // two different days gives 4.0 here.
                    _selectedGroupIdHours = PayPeriodAllocations.Where(p => p.GroupId == param.GroupId).Sum(d => d.OriginalHours);
                    _selectedGroupIdOtherHours = PayPeriodAllocations.Where(p => p.GroupId == param.GroupId).Sum(d => d.OtherHours);
                }

                await ViewTimeSheetAddEditAllocations();
            });

            // Add mode until a row is selected.
            _selectedGroupId = string.Empty;
        }

        [RelayCommand]
        private async Task ViewTimeSheetAddEditAllocations()
        {
            // An expired session goes to login instead of navigating, and the tap lock is not
            // taken in that case.
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
            }
            else
            {
                if (!this.AcquireTapLock())
                {
                    return;
                }

                try
                {
                    // With no selected group, the add/edit page opens in add mode with the current
                    // pay period and allocations.
                    if (string.IsNullOrEmpty(_selectedGroupId))
                    {
                        var addModeParameters = new Dictionary<string, object>
                            {
                                {"isAddMode", true},
                                {"selectedGroupId", string.Empty },
                                {"payPeriodData", PayPeriodData },
                                {"timeSheetCurrentAllocations", TimeSheetDailyAllocations }
                            };

                        await Shell.Current.GoToAsync("TimeSheetAddEditAllocations", addModeParameters);
                        return;
                    }

                    // Edit mode also passes the group's period-wide project and other-source
                    // totals computed when the row was selected.
                    var param = new Dictionary<string, object>
                            {
                                {"isAddMode", false},
                                {"selectedGroupId", _selectedGroupId},
                                {"selectedGroupIdHours", _selectedGroupIdHours},
                                {"selectedGroupIdOtherHours", _selectedGroupIdOtherHours},
                                {"payPeriodData", PayPeriodData },
                                {"timeSheetCurrentAllocations", TimeSheetDailyAllocations }

                            };

                    await Shell.Current.GoToAsync("TimeSheetAddEditAllocations", param);
                }
                catch (Exception ex)
                {
                    _logger.ReportException(ex);
                }
            }
        }

        [RelayCommand]
        private async Task PostAllocationHours()
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
            }
            else
            {

                // Marks the later reload as an update so the timecard is re-requested as of the
                // selected day.
                IsUpdate = true;
                List<TimeSheetAllocationHours> TimeSheetHours = new List<TimeSheetAllocationHours>();

                foreach (var allocation in DailyAllocations)
                {

                    // Rows that fail this test fall to the else branch, which can only emit
                    // entries for hours already on the timecard.
                    if (allocation.HourId == Guid.Empty.ToString() && allocation.Hours > 0)
                    {
                        // The row's GroupId came from AllocationDetails in
                        // BuildCompletePayPeriodDailyDisplayList, so a detail with the same group
                        // is looked up here.
                        var allocation_detail = TimeSheetDailyAllocations.AllocationDetails.Where(a => a.GroupId == allocation.GroupId).First();

                        var ta = new TimeSheetAllocationHours()
                        {
                            ClientId = PayPeriodData.ClientId,
                            EmployeeUid = PayPeriodData.EmployeeUid.ToString(),
                            DepartmentUid = allocation_detail.DepartmentUid.ToString(),
                            EarningCodeUid = string.Empty,
                            StartDateTime = currentDate.Date.ToString("MM/dd/yyyy"),
                            DisplayDate = currentDate.Date.ToString("MM/dd/yyyy"),
                            CanBeProcessed = true,
                            IsEdited = true,
                            DisplayHhMm = true,
                            AllocationGroupId = allocation.GroupId,
                            Status = AllocationStatus.None,
                            Total = string.Format("{0:#0.0000}", allocation.Hours),
                            TotalString = string.Format("{0:#0.0000}", allocation.Hours),
                            AllocationAssociatedHourIds = new List<string>() { "undefined" },
                            LaborHourAssociations = new List<LaborHourAssociation>(),
                            EndDateTime = currentDate.ToString("yyyy-MM-ddTHH:mm:ss"),
                            HourId = Guid.Empty.ToString()
                        };

                        // Each labor category on the allocation becomes an association on the new
                        // hour.
                        if (allocation_detail.TimeAllocationLaborCategory.Any())
                        {
                            foreach (var lc in allocation_detail.TimeAllocationLaborCategory)
                            {
                                var lha = new LaborHourAssociation()
                                {
                                    ClientId = PayPeriodData.ClientId,
                                    EmployeeUid = PayPeriodData.EmployeeUid,
                                    LaborCategoryId = lc.LaborCategoryId,
                                    LaborCategoryItemId = lc.LaborCategoryItemId,
                                    LaborCategoryItemName = lc.Name
                                };
                                ta.LaborHourAssociations.Add(lha);
                            }
                        }

                        TimeSheetHours.Add(ta);
                    }
                    else
                    {
                        // Looks for timecard hours on the same day and in the same allocation
                        // group as this row.
                        foreach (var day in PayPeriodData.TimeCardDays)
                        {
                            if (day.HourList.Any())
                            {
                                // Dates are compared as "MM/dd/yyyy" strings, so DisplayDate has
                                // to use that exact format to match.
                                if (day.DisplayDate == currentDate.Date.ToString("MM/dd/yyyy"))
                                {
                                    foreach (var hour in day.HourList)
                                    {
                                        if (hour.AllocationHourAssociation.AllocationGroupId == allocation.GroupId)
                                        {
                                            // Unchanged totals are skipped. For example, a row
                                            // still at 8 against a stored "8" sends nothing, while
                                            // 6.5 against "8" is sent as "6.5000".
                                            if (!allocation.Hours.Equals(Convert.ToDouble(hour.Total)))
                                            {
                                                // Only hours whose source is the project timesheet,
                                                // compared case-insensitively, are editable here;
                                                // other sources show as OtherHours.
                                                if (hour.AllocationHourAssociation.Source.ToLower().Equals("projecttimesheet"))
                                                {
                                                    var ta = new TimeSheetAllocationHours()
                                                    {
                                                        ClientId = hour.ClientId,
                                                        EmployeeUid = hour.EmployeeUid.ToString(),
                                                        DepartmentUid = $"{hour.DepartmentUid.GetValueOrDefault()}",
                                                        EarningCodeUid = hour.EarningCodeUid,
                                                        StartDateTime = hour.StartDateTime.Date.ToString("MM/dd/yyyy"),
                                                        DisplayDate = hour.StartDateTime.Date.ToString("MM/dd/yyyy"),
                                                        CanBeProcessed = hour.CanBeProcessed,
                                                        IsEdited = hour.IsEdited,
                                                        DisplayHhMm = true,
                                                        AllocationGroupId = hour.AllocationHourAssociation.AllocationGroupId,
                                                        Status = (AllocationStatus)hour.Status,
                                                        Total = string.Format("{0:#0.0000}", allocation.Hours),
                                                        TotalString = string.Format("{0:#0.0000}", allocation.Hours),
                                                        AllocationAssociatedHourIds = new List<string>() { hour.HourId },
                                                        LaborHourAssociations = hour.LaborHourAssociations,
                                                        EndDateTime = hour.EndDateTime.ToString("yyyy-MM-ddTHH:mm:ss"),
                                                        HourId = hour.HourId
                                                    };

                                                    TimeSheetHours.Add(ta);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Nothing is posted when no row changed.
                if (TimeSheetHours.Count > 0)
                {
                    try
                    {
                        _activityIndicator?.ShowActivityIndicator();

                        HttpResponseMessage response = await _mobileAuthHcmClient.CreateService<ITimeSheet>().PostAllocationHours(TimeSheetHours);
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            // Success requires both a 200 status and a body equal to "true".
                            if ((await ServiceHelper<string>.ReadResponse(response)).Equals(bool.TrueString.ToLower()))
                            {
                                _appUtil.RefreshTimeSheet = true;
                                // Flags the timesheet tile on the home features list for refresh.
                                _appUtil.Features.First(f => f.AppFeature == AppFeature.TimeSheet).ShouldRefreshTile = true;
                                _appUtil.RefreshTimeSheet = true;
                                _activityIndicator?.HideActivityIndicator();
                                // Reloads timecard and allocations for the current day, then shows
                                // the success toast.
                                ReloadPage(ResourceHelper.GetText("TimesheetUpdated"));
                            }
                            else
                            {
                                _activityIndicator?.HideActivityIndicator();
                                _toastHelper.ShowToast("TimesheetUpdated", false);
                            }
                        }
                        else
                        {
                            _activityIndicator?.HideActivityIndicator();
                            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
                        }
                    }
                    catch (AppNetworkError nx)
                    {
                        _activityIndicator?.HideActivityIndicator();
                        await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
                        HandleError(nx);
                    }
                    catch
                    (Refit.ApiException apiEx)
                    {
                        _logger.ReportException(apiEx);
                        HandleError(apiEx);
                    }
                    catch (Exception ex)
                    {
                        _logger.ReportException(ex);
                        HandleError(ex);
                    }
                    finally
                    {
                        // Hides the indicator on every path, including exceptions, and records the
                        // update event.
                        _activityIndicator?.HideActivityIndicator();
                        _logger.TrackEvent("User Updated Time Sheet");
                    }
                }
            }
        }

        /// <summary>
        /// Returns to the current day after a change. Setting selectedDate and clearing showToday
        /// makes LoadData rebuild currentDate rather than today. The timecard must load before the
        /// allocations because LoadData checks PayPeriodData. Callers do not await this method.
        /// </summary>
        private async void ReloadPage(string message)
        {
            selectedDate = currentDate;
            showToday = false;
            await LoadTimeSheetData();
            await LoadData();
            if (!string.IsNullOrEmpty(message))
            {
                _toastHelper.ShowToast(message, true);
            }
        }

        /// <summary>
        /// Fetches the pay period timecard into PayPeriodData. On a first load it asks as of today
        /// and resets the retry UI; after an update it asks as of selectedDate. Both trailing date
        /// arguments are DateTime.MinValue formatted as "0001-01-01".
        /// </summary>
        public async Task LoadTimeSheetData()
        {
            string TimeCardAsOf = string.Empty;
            if (!IsUpdate)
            {
                RefreshObj.DataRefresh = false;
                RefreshObj.IsNoRecordsTextVisible = true;
                showToday = true;
                TimeCardAsOf = DateTime.Now.Date.ToString("yyyy-MM-dd");
            }
            else
            {
                TimeCardAsOf = selectedDate.Date.ToString("yyyy-MM-dd");
            }

            try
            {
                _activityIndicator?.ShowActivityIndicator();

                var timesheetApi = _mobileAuthHcmClient.CreateService<ITimeSheet>();

                var timesheetResults = await ServiceHelper<TimeSheetDailyDetail>.ReadResponse(
                    await timesheetApi.GetTimeSheet(
                        _appUtil.SelectedClient.ClientId,
                        _appUtil.SelectedClient.EmployeeUid.Value,
                        TimeCardAsOf,
                        DateTime.MinValue.Date.ToString("yyyy-MM-dd"),
                        DateTime.MinValue.Date.ToString("yyyy-MM-dd")));

                // Reached only on success; on any exception PayPeriodData keeps its previous
                // value.
                PayPeriodData = timesheetResults;

            }
            catch (AppNetworkError nx)
            {
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
                HandleError(nx);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                HandleError(ex);
            }
            finally
            {
                _activityIndicator?.HideActivityIndicator();
                _logger.TrackEvent("User Accessed Time Sheet");
            }
        }

        /// <summary>
        /// Loads the allocations for the summary's start to end dates and rebuilds the grid and the
        /// day view. It runs only when PayPeriodData exists with a non-zero client or employee id,
        /// and it relies on PayPeriodTimeSheetSummary having been supplied by navigation.
        /// </summary>
        private async Task LoadData()
        {
            if (PayPeriodData != null && (PayPeriodData.ClientId != 0 || PayPeriodData.EmployeeUid != 0))
            {
                try
                {
                    var timesheetApi = _mobileAuthHcmClient.CreateService<ITimeSheet>();

                    HttpResponseMessage response = await timesheetApi.GetAllocations(
                        _appUtil.SelectedClient.ClientId,
                        _appUtil.SelectedClient.EmployeeUid.Value,
                        PayPeriodTimeSheetSummary.Start_Date.ToString("yyyy-MM-dd"),
                        PayPeriodTimeSheetSummary.End_Date.ToString("yyyy-MM-dd"));

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var results = await ServiceHelper<TimeSheetDailyAllocations>.ReadResponse(response);

                        // A non-200 status or a null body leaves the previous display and
                        // HasDailyData as they were.
                        if (results != null)
                        {
                            PayPeriodValue = string.Format("{0} - {1}", PayPeriodTimeSheetSummary.Start_Date.ToString(DATEFORMAT), PayPeriodTimeSheetSummary.End_Date.ToString(DATEFORMAT));
                            TimeSheetDailyAllocations = results;
                            // The full grid must exist before BuildAllocationsDisplay filters it
                            // by day.
                            BuildCompletePayPeriodDailyDisplayList();

                            if (showToday)
                            {
                                BuildAllocationsDisplay(DateTime.Now.Date);
                            }
                            else
                            {
                                BuildAllocationsDisplay(selectedDate.Date);
                            }
                            HasDailyData = true;
                        }
                    }
                }
                catch (AppNetworkError nx)
                {
                    await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
                    HandleError(nx);
                }
                catch (Refit.ApiException apiEx)
                {
                    _logger.ReportException(apiEx);
                    HandleError(apiEx);
                }
                catch (HttpIOException http)
                {
                    // Unlike the other catches, this one only logs, so the retry UI is not shown.
                    _logger.ReportException(http);
                }
                catch (Exception ex)
                {
                    _logger.ReportException(ex);
                    HandleError(ex);
                }
                finally
                {
                    _logger.TrackEvent("User Viewed Article");
                }
            }
        }

        /// <summary>
        /// Rebuilds PayPeriodAllocations from scratch. It creates a zero-hour row for each group on
        /// each day from the summary's start to end date, then overlays the hours the server
        /// reported. A labor list of two items becomes "A1 - Alpha, B2 - Beta" once the trailing ",
        /// " is removed.
        /// </summary>
        private void BuildCompletePayPeriodDailyDisplayList()
        {
            PayPeriodAllocations = new List<TimeSheetDailyDisplay>();

            foreach (AllocationDetail allocation in TimeSheetDailyAllocations.AllocationDetails)
            {


                var LaborCategoryItems = string.Empty;
                if (allocation.TimeAllocationLaborCategory.Any())
                {
                    foreach (var item in allocation.TimeAllocationLaborCategory)
                    {
                        LaborCategoryItems = LaborCategoryItems + string.Format("{0} - {1}, ", item.LaborCode, item.Name);
                    }
                }
                if (!string.IsNullOrEmpty(LaborCategoryItems))
                {
                    LaborCategoryItems = LaborCategoryItems.Substring(0, LaborCategoryItems.Length - 2);
                }

                // Offsets are always added to the first date, and the do-while gives at least one
                // row even when End_Date is before Start_Date. For example, a three-day period
                // with two groups yields six rows.
                DateTime firstDate = PayPeriodTimeSheetSummary.Start_Date;
                var timeSheetDate = firstDate;
                var nextDay = 0;
                do
                {
                    var model = new TimeSheetDailyDisplay();
                    model.GroupId = allocation.GroupId;
                    model.DepartmentName = allocation.DepartmentName;
                    model.LaborCategoryItems = LaborCategoryItems;
                    model.HasLaborCategoryItems = !string.IsNullOrEmpty(model.LaborCategoryItems);
                    model.HourId = Guid.Empty.ToString();
                    model.Hours = 0;
                    model.OriginalHours = 0;
                    model.TimeSheetDate = timeSheetDate;

                    PayPeriodAllocations.Add(model);
                    nextDay = nextDay + 1;
                    timeSheetDate = firstDate.AddDays(nextDay);
                } while (timeSheetDate.Date <= PayPeriodTimeSheetSummary.End_Date.Date);

                // Groups with no hours in the period keep all-zero rows.
                if (allocation.PayPeriodTotalHours > 0)
                {
                    foreach (Hour hour in allocation.AllocationHours)
                    {
                        // Matches on group and date only, so the first row for that day is
                        // updated.
                        int indx = PayPeriodAllocations.FindIndex(x => x.GroupId == allocation.GroupId && x.TimeSheetDate.Date.Equals(hour.DisplayDate.Date));
                        if (indx >= 0)
                        {
                            // Keeps the hour's own DisplayDate; the day filter compares only the
                            // date part, so it still matches.
                            PayPeriodAllocations[indx].TimeSheetDate = hour.DisplayDate;
                            if (hour.AllocationHourAssociation.Source.ToLower().Equals("projecttimesheet"))
                            {
                                // Project hours are editable: Hours and OriginalHours start equal,
                                // and the current HourId marks the row as existing for
                                // PostAllocationHours. If several hours land on the same row, the
                                // last one processed wins.
                                PayPeriodAllocations[indx].Hours = (double)hour.AllocationDayTotal;
                                PayPeriodAllocations[indx].OriginalHours = (double)hour.AllocationDayTotal;
                                PayPeriodAllocations[indx].HourId = hour.HourId;
                            }
                            else
                            {
                                // Hours from other sources are shown separately and count toward
                                // totals, but they are not posted from this screen.
                                PayPeriodAllocations[indx].HasOtherHours = true;
                                PayPeriodAllocations[indx].OtherHours = (double)hour.Total;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the given date current and recomputes every day-level value. Prev/next bounds come
        /// from PayPeriodData.StartDate/EndDate, rows come from PayPeriodAllocations, and punched
        /// hours come from TimeSheetDailyAllocations.
        /// </summary>
        private void BuildAllocationsDisplay(DateTime date)
        {
            try
            {
                HasPrev = date.Date > PayPeriodData.StartDate.Date ? true : false;
                HasNext = date.Date < PayPeriodData.EndDate.Date ? true : false;
                currentDate = date;

                // Yields "<weekday> - Today, <Mon dd>" for today and "<weekday>, <Mon dd>" for
                // other days.
                var atToday = date.Date == DateTime.Now.Date ? $" - {ResourceHelper.GetText("Today")}, " : ", ";
                DayDetail = $"{date.ToString("dddd")}{atToday}{date.ToString("MMM dd")}";
                DailyAllocations = PayPeriodAllocations.Where(d => d.TimeSheetDate.Date == date).OrderBy(a => a.DepartmentName).ToList();

                AllocationsCount = DailyAllocations.Count;

                // A day with no unallocated entry counts as 0 punched hours.
                var PunchedHoursFromHours = TimeSheetDailyAllocations.UnAllocatedHours.FirstOrDefault(x => x.DisplayDate.Date.Equals(date.Date))?.Total ?? 0;

                PunchedHours = _appUtil.TruncateToTwoDecimals((double)PunchedHoursFromHours);

                HasPunchedHours = PunchedHoursFromHours > 0 ? true : false;

                // For example, rows of 2.0 and 3.5 hours, 1.0 other-source hour and 0.5 punched
                // hours give "7.00" (7.0 truncated to two decimals).
                TodayHours = _appUtil.TruncateToTwoDecimals(DailyAllocations.Sum(a => a.Hours) + DailyAllocations.Sum(a => a.OtherHours) + (double)PunchedHoursFromHours);

                TotalHours = _appUtil.TruncateToTwoDecimals(PayPeriodAllocations.Sum(d => d.Hours) + PayPeriodAllocations.Sum(d => d.OtherHours) + TimeSheetDailyAllocations.UnallocatedTotalHours);

                if (PayPeriodData.TimeCardDays != null && PayPeriodData.TimeCardDays.Count > 0)
                {
                    // The lock flag comes from the timecard day whose "MM/dd/yyyy" DisplayDate
                    // equals the date shown.
                    IsDayEditable = !(PayPeriodData.TimeCardDays.Where(x => x.DisplayDate.Equals(date.Date.ToString("MM/dd/yyyy"))).FirstOrDefault().IsLocked);
                }
                else 
                {
                    IsDayEditable = false;
                }

            }
            catch (Exception ex)
            {
                // Any exception here is only written to the console. Properties assigned before
                // the failure keep their new values, and later ones keep their old values.
                _logger.LogToConsole(ex.Message);
            }
        }

        /// <summary>
        /// Puts the screen into its retry state: the daily data is hidden and the refresh control
        /// is shown.
        /// </summary>
        private void HandleError(Exception x)
        {
            HasDailyData = false;
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
        }

        /// <summary>
        /// Restores the selected day from TimeCardDayInfo, fetches the timecard only if navigation
        /// did not supply it, then loads the allocations. It is async void, so callers continue
        /// before loading finishes.
        /// </summary>
        public async void Initialize()
        {
            if (TimeCardDayInfo != null)
            {
                selectedDate = TimeCardDayInfo.DateTimeValue;
            }

            if (PayPeriodData == null)
            {
                await LoadTimeSheetData();
            }
            await LoadData();
        }

        [RelayCommand]
        private async Task DeleteAllocation(TimeSheetDailyDisplay args)
        {
            var groupId = args?.GroupId;
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
            }
            else
            {
                var hours = PayPeriodAllocations.Where(p => p?.GroupId == groupId).Sum(d => d.Hours);
                var otherHours = PayPeriodAllocations.Where(p => p?.GroupId == groupId).Sum(d => d.OtherHours);

                var message = SetDeleteMessage(groupId, hours, otherHours);

                var timesheetApi = _mobileAuthHcmClient.CreateService<ITimeSheet>();


                // Both totals span the whole period, so a group with project hours on any day
                // follows the confirmation path.
                if (hours.Equals(0)
                    && otherHours > 0)
                {
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("DeleteAllocation"), message, ResourceHelper.GetText("AlertOk"));
                }
                else if (await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("DeleteAllocation"), message, ResourceHelper.GetText("Yes"), ResourceHelper.GetText("No")))
                {
                    try
                    {
                        _activityIndicator?.ShowActivityIndicator();

                        // The delete request uses PayPeriodStartDate/PayPeriodEndDate, not the
                        // summary dates or StartDate/EndDate.
                        var startDate = PayPeriodData.PayPeriodStartDate.Date.ToString("yyyy-MM-dd");
                        var endDate = PayPeriodData.PayPeriodEndDate.Date.ToString("yyyy-MM-dd");

                        var response = await timesheetApi.DeleteAllocation(groupId, startDate, endDate);

                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            // The raw body must read exactly "true" to count as deleted.
                            if ((await response.Content.ReadAsStringAsync()).Equals(bool.TrueString.ToLower()))
                            {
                                IsUpdate = true;
                                _activityIndicator?.HideActivityIndicator();
                                // The shared timesheet refresh flag is raised only when project
                                // hours were removed.
                                if(hours > 0)
                                {
                                    _appUtil.RefreshTimeSheet = true;
                                }
                                ReloadPage(string.Empty);
                            }
                            else
                            {
                                _activityIndicator?.HideActivityIndicator();
                                _toastHelper.ShowToast(TextHelper.GetText("AllocationNotDeleted"), false);

                            }
                        }
                        else if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            _activityIndicator?.HideActivityIndicator();
                            ReloadPage(string.Empty);
                            _logger.ReportError($"#TimeSheetDetails - #DeleteAllocation : Response: {response.StatusCode}");
                        }
                        else
                        {
                            _activityIndicator?.HideActivityIndicator();
                            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
                        }
                    }
                    catch (AppNetworkError nx)
                    {
                        _activityIndicator?.HideActivityIndicator();
                        await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
                        HandleError(nx);
                    }
                    catch (Refit.ApiException apiEx)
                    {
                        _logger.ReportException(apiEx);
                        HandleError(apiEx);
                    }
                    catch (Exception ex)
                    {
                        _logger.ReportException(ex);
                        HandleError(ex);
                    }
                    finally
                    {
                        _activityIndicator?.HideActivityIndicator();
                        _logger.TrackEvent("User Accessed Remove Allocation From Time Sheet");
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the confirmation text from the group's period totals, with amounts shown to two
        /// decimals. For example, 8 project hours and 1.5 other hours give "1.50" and "8.00" in the
        /// clear-hours message. Zero project hours with other hours gives the cannot-delete text,
        /// and all-zero totals reuse the delete text with "0.00".
        /// </summary>
        private string SetDeleteMessage(string groupId, double hours, double otherHours)
        {
            if(hours > 0)
            {
                if (otherHours > 0)
                {
                    return string.Format(TextHelper.GetText("ClearAllocationHoursConfirmation"), string.Format("{0:#0.00}", otherHours), string.Format("{0:#0.00}", hours), Environment.NewLine);
                }
                else
                {
                    return string.Format(TextHelper.GetText("DeleteAllocationConfirmation"), string.Format("{0:#0.00}", hours), Environment.NewLine);
                }
            }
            else
            {
                if (otherHours > 0)
                {
                    return string.Format(TextHelper.GetText("CannotDeleteAllocation"), string.Format("{0:#0.00}", otherHours));
                }
                else
                {
                    return string.Format(TextHelper.GetText("DeleteAllocationConfirmation"), string.Format("{0:#0.00}", hours), Environment.NewLine);
                }

            }
        }

        /// <summary>
        /// Neither call is awaited, so a requested reload and Initialize both start their loads
        /// when RefreshData is set and DoNotRefreshOnBackNavigation is not.
        /// </summary>
        public void OnNavigatedTo()
        {
            if (RefreshData)
            {
                ReloadPage(ResourceHelper.GetText("TimesheetUpdated"));
            }
            if (!DoNotRefreshOnBackNavigation)
            {
                Initialize();
            }
        }
    }
}
