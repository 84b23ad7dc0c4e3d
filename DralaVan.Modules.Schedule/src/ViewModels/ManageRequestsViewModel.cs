/*
 * Backs a supervisor screen that lists shift requests in two tabs and marks days that have
 * requests on a Telerik calendar. The pending tab pages through the filter's whole date range,
 * with the approved, rejected and canceled flags fixed to true. The all tab fetches only the week
 * around SelectedDate, plus a monthly summary that becomes calendar dots. OnNavigatedTo picks the
 * filter and builds both request models that every load reads, so it must run first; the
 * date-change reload checks for this. Setting SelectedDate recomputes WeekStart and WeekEnd, the
 * range the all-tab loads send, and labor categories loaded from the constructor fill labor codes
 * on each request as it is added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class ManageRequestsViewModel : ViewModelBase
    {
        /// <summary>
        /// Page size sent with every list request; both request models start at page 1 with this
        /// size.
        /// </summary>
        private const int PageSizeConst = 50;
        private const int RemainingItemsThresholdConst = 5;
        /// <summary>
        /// Each format turns a date into its day plus a literal start or end time, so a range from
        /// WeekStart to WeekEnd covers both end days whole; the en-US culture keeps the time
        /// separators as ':'.
        /// </summary>
        private const string startAtFormatConst = "yyyy-MM-ddT00:00:00";
        private const string endAtFormatConst = "yyyy-MM-ddT23:59:59";
        readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IScheduleService _scheduleApi;
        readonly IActivityIndicator _activityIndicator;
        /// <summary>
        /// A fixed culture keeps the date strings sent to the API and the month names in the title
        /// the same whatever the device locale.
        /// </summary>
        private readonly CultureInfo _culture = new CultureInfo("en-US");

        public DelegateCommand GoBackCommand { get; }

        public ICommand SwapTabsCommand { get; set; }

        public ICommand RefreshCommand { get; }

        public ICommand LoadMorePendingRequestsCommand { get; set; }

        public ICommand LoadMoreAllRequestsCommand { get; set; }

        public ICommand OpenMyScheduleRequestsCommand { get; set; }

        public ICommand OpenRequestDetailsCommand { get; set; }

        public ICommand NavigateToRequestsFiltersCommand { get; set; }

        public Command DisplayDateChangedCommand { get; set; }

        public Command CalendarSelectionChangedCommand { get; set; }

        public ICommand ChangeViewModeCommand { get; set; }

        /// <summary>
        /// First and last day of the week holding SelectedDate. Its setter recomputes them, and the
        /// all-tab loads send them as their range.
        /// </summary>
        public DateTime WeekStart;

        public DateTime WeekEnd;

        /// <summary>
        /// Holds the previous display date when DisplayDateChanged takes its last branch (week
        /// view, or month view without a month change).
        /// </summary>
        public DateTime OldDate;

        private DateTime _selectedDate;

        /// <summary>
        /// The setter raises no change notice for SelectedDate itself. Bound views learn of the
        /// change through CalendarTitle, DisplayDate and SelectedDateFooter, which it sets through
        /// SetProperty.
        /// </summary>
        public DateTime? SelectedDate
        {
            get => _selectedDate;
            set
            {
                // value.Value throws on null, so callers must always pass a date.
                _selectedDate = value.Value;
                CalendarTitle = Convert.ToDateTime(_selectedDate).ToString("MMMM yyyy", _culture);
                var tempDate = value.Value;
                // The stored first weekday less one is paired with this date's DayOfWeek number
                // (Sunday is 0). The helper's result is how many days to step back from the date
                // to reach WeekStart.
                var firstDayOfWeek = StaticDataHelper.Instance.FirstDayOfWeek - 1;
                var endDateDay = (int)tempDate.DayOfWeek;
                int nrFirstDay =
                    CalendarHelper.GetNumberOfFirstDayInCalendarWeek(firstDayOfWeek, endDateDay);
                WeekStart = tempDate.Date.AddDays(-nrFirstDay);
                // WeekEnd is six days after WeekStart, which gives seven days inclusive. The loads
                // append 23:59:59 to it when it is sent.
                WeekEnd = WeekStart.AddDays(6);
                // The date is also written to the shared StaticDataHelper instance, so other code
                // reading that instance sees the same selection.
                StaticDataHelper.Instance.CalendarSelectedDate = _selectedDate;
                DisplayDate = tempDate;
                // For a week from the 3rd to the 9th of March the footer reads '03 - 09 Mar'. Only
                // the end carries a month, so a week crossing months shows its start day without
                // the month.
                SelectedDateFooter = string.Join(" - ", Convert.ToDateTime(WeekStart).ToString("dd", _culture), Convert.ToDateTime(WeekEnd).ToString("dd MMM", _culture));
            }
        }

        private DateTime _displayDate;

        public DateTime DisplayDate
        {
            get => _displayDate;
            set => SetProperty(ref _displayDate, value);
        }

        private string _selectedDateFooter;

        public string SelectedDateFooter
        {
            get => _selectedDateFooter;
            set => SetProperty(ref _selectedDateFooter, value);
        }

        private string _calendarTitle;

        public string CalendarTitle
        {
            get => _calendarTitle;
            set => SetProperty(ref _calendarTitle, value);
        }

        private GridLength _viewModeHeight;

        public GridLength ViewModeHeight
        {
            get => _viewModeHeight;
            set => SetProperty(ref _viewModeHeight, value);
        }

        private CalendarViewMode _viewMode;

        public CalendarViewMode ViewMode
        {
            get => _viewMode;
            set => SetProperty(ref _viewMode, value);
        }

        private CalendarAppointmentsStyle _eventsStyle;

        public CalendarAppointmentsStyle EventsStyle
        {
            get => _eventsStyle;
            set => SetProperty(ref _eventsStyle, value);
        }

        private int _chevronRotation = 90;

        public int ChevronRotation
        {
            // The getter derives the angle from _isMonthShowing (270 in month view, 90 in week
            // view) instead of reading the stored field. Assigning still raises the change notice
            // when the value differs, and bindings then read the derived angle.
            get => _isMonthShowing ? 270 : 90;
            set => SetProperty(ref _chevronRotation, value);
        }

        /// <summary>
        /// True while the calendar shows a month. ChangeViewMode toggles it, and ChevronRotation
        /// and the month-crossing branches of DisplayDateChanged read it.
        /// </summary>
        private bool _isMonthShowing;

        private ObservableCollection<CalendarEvent> _empEvents;

        public ObservableCollection<CalendarEvent> EmpEvents
        {
            get => _empEvents;
            set => SetProperty(ref _empEvents, value);
        }

        /// <summary>
        /// Appointment that the calendar draws as a small dot on a day with requests;
        /// PopulateEventsList sets StartDate and EndDate to the same day.
        /// </summary>
        public class CalendarEvent : IAppointment
        {
            public DateTime StartDate { get; set; }

            public DateTime EndDate { get; set; }

            public string Title { get; set; }

            public Color Color { get; set; }

            public bool IsAllDay { get; set; }

            public string Detail { get; set; }
        }

        /// <summary>
        /// Chooses which tab the loads target: true for all requests (the week list plus monthly
        /// dots), false for pending requests.
        /// </summary>
        private bool _isAllTabShowing;

        public bool IsAllTabShowing
        {
            get => _isAllTabShowing;
            set => SetProperty(ref _isAllTabShowing, value);
        }

        private ObservableCollection<ManageRequestData> _allRequests;

        public ObservableCollection<ManageRequestData> AllRequests
        {
            get => _allRequests;
            set => SetProperty(ref _allRequests, value);
        }

        private ObservableCollection<ManageRequestData> _pendingRequests;

        public ObservableCollection<ManageRequestData> PendingRequests
        {
            get => _pendingRequests;
            set => SetProperty(ref _pendingRequests, value);
        }

        private ManageRequestsRequestModel _requestsAllRequestModel;

        // All Request related props
        public ManageRequestsRequestModel RequestsAllRequestModel
        {
            get => _requestsAllRequestModel;
            set => SetProperty(ref _requestsAllRequestModel, value);
        }

        private ManageRequestsRequestModel _requestsPendingRequestModel;

        public ManageRequestsRequestModel RequestsPendingRequestModel
        {
            get => _requestsPendingRequestModel;
            set => SetProperty(ref _requestsPendingRequestModel, value);
        }

        private bool _isLoading;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public RefreshObject _refreshObj;

        public RefreshObject RefreshObj
        {
            get => _refreshObj;
            set => SetProperty(ref _refreshObj, value);
        }

        private bool _isRefreshing;

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        /// <summary>
        /// Paging metadata from the last pending load. LoadMorePendingRequests compares its Page
        /// with PagesCount before it asks for more.
        /// </summary>
        private Paging _pendingRequestsPaging;

        public Paging PendingRequestsPaging
        {
            get => _pendingRequestsPaging;
            set => SetProperty(ref _pendingRequestsPaging, value);
        }

        private Paging _allRequestsPaging;

        public Paging AllRequestsPaging
        {
            get => _allRequestsPaging;
            set => SetProperty(ref _allRequestsPaging, value);
        }

        /// <summary>
        /// Bound as the list's remaining-items threshold. A value of -1 turns the load-more trigger
        /// off, and 5 fires it when five items remain below the view.
        /// </summary>
        private int _remainingItemsThresholdPendingRequests;

        public int RemainingItemsThresholdPendingRequests
        {
            get => _remainingItemsThresholdPendingRequests;
            set => SetProperty(ref _remainingItemsThresholdPendingRequests, value);
        }

        private int _remainingItemsThresholdAllRequests;

        public int RemainingItemsThresholdAllRequests
        {
            get => _remainingItemsThresholdAllRequests;
            set => SetProperty(ref _remainingItemsThresholdAllRequests, value);
        }

        /// <summary>
        /// Total count of pending requests as reported by the server, not the number of items
        /// loaded so far.
        /// </summary>
        private int _pendingRequestsCounter;

        public int PendingRequestsCounter
        {
            get => _pendingRequestsCounter;
            set => SetProperty(ref _pendingRequestsCounter, value);
        }

        /// <summary>
        /// Widget name passed on navigation. When it is set and no filter is passed, it narrows the
        /// filter to the matching request type.
        /// </summary>
        private string _widgetPath;

        public string WidgetPath
        {
            get => _widgetPath;
            set => SetProperty(ref _widgetPath, value);
        }

        private Filter _filterOptions;

        public Filter FilterOptions
        {
            get => _filterOptions;
            set => SetProperty(ref _filterOptions, value);
        }

        /// <summary>
        /// Last monthly summary read for the all tab; PopulateEventsList turns it into calendar
        /// dots.
        /// </summary>
        private MonthlyInfoModel _allRequestsMonthlyModelInfo;

        /// <summary>
        /// Counter that each GetAllRequests call increments. After its response, a call compares
        /// its own number with this one to learn whether a newer call has started.
        /// </summary>
        private int _allRequestsLoad;

        /// <summary>
        /// Null until GetLaborCosting finishes. While it is null or empty, MapLaborCodes returns an
        /// empty list.
        /// </summary>
        private List<LaborCategoryModel> _laborCategoriesList;

        public List<LaborCategoryModel> LaborCategoriesList
        {
            get => _laborCategoriesList;
            set => SetProperty(ref _laborCategoriesList, value);
        }

        /// <summary>
        /// Wires the commands, starts the calendar in week view at the current date and styles the
        /// day markers as small horizontal ovals. No request list loads here; OnNavigatedTo does
        /// that once the filter is known.
        /// </summary>
        public ManageRequestsViewModel(IAuthenticatedApimClient apimClient,
            INavigationService navigationService,
            IAppUtil appUtil,
            ILogger logger,
            IActivityIndicator activityIndicator) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;
            _activityIndicator = activityIndicator;

            GoBackCommand = new DelegateCommand(GoBack);
            SwapTabsCommand = new Command<string>(async tab => await SwapTabs(tab));
            RefreshCommand = new Command(ExecuteRefreshCommand);
            LoadMorePendingRequestsCommand = new Command(LoadMorePendingRequests);
            LoadMoreAllRequestsCommand = new Command(LoadMoreAllRequests);
            OpenMyScheduleRequestsCommand = new Command(OpenMyScheduleRequests);
            OpenRequestDetailsCommand = new DelegateCommand<ManageRequestData>(OpenRequestDetails);
            NavigateToRequestsFiltersCommand = new Command(OpenManageScheduleRequestFilters);
            DisplayDateChangedCommand = new Command(DisplayDateChanged);
            CalendarSelectionChangedCommand = new Command(CalendarSelectionChanged);
            ChangeViewModeCommand = new Command(ChangeViewMode);

            // With -1 thresholds, load-more stays off until a first page reports that more pages
            // exist.
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
            RemainingItemsThresholdPendingRequests = -1;
            RemainingItemsThresholdAllRequests = -1;

            ViewMode = CalendarViewMode.Week;
            ViewModeHeight = new GridLength(8, GridUnitType.Star);
            // Assigning the current date runs the setter, which fills WeekStart, WeekEnd, the
            // title, the footer and DisplayDate before any load reads them.
            SelectedDate = DateTime.Now;
            // EmpEvents must exist before GetAllRequestsMonthInfo runs, because that method clears
            // it without a null check.
            EmpEvents = new ObservableRangeCollection<CalendarEvent>();
            EventsStyle = new CalendarAppointmentsStyle { DisplayMode = AppointmentDisplayMode.Shapes };
            EventsStyle.ShapeType = CalendarAppointmentShapeType.Oval;
            EventsStyle.ShapesOrientation = Orientation.Horizontal;
            EventsStyle.ShapesHorizontalLocation = HorizontalLocation.Center;
            // Only Android moves the dots to the top of the day cell; other platforms keep the
            // style's default placement.
            if (Device.RuntimePlatform == "Android")
            {
                EventsStyle.ShapesVerticalLocation = VerticalLocation.Top;
            }
            EventsStyle.ShapeSize = new Size(4, 4);
            EventsStyle.Spacing = 5;

            // The service proxy is created once here and every load below shares it.
            _scheduleApi = _apimClient.CreateService<IScheduleService>();
            // Labor categories load only when the user's active services include JobCosting. They
            // are fetched on the main thread after construction, so any request loaded before this
            // finishes gets an empty labor code list.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (_appUtil.UserSettings.ActiveServices != null && _appUtil.UserSettings.ActiveServices.Contains("JobCosting"))
                {
                    await GetLaborCosting();
                }
            });
        }

        /// <summary>
        /// Chooses the filter in this order: one passed under 'filterOptions', else one built from
        /// WidgetPath, else a default built only if no filter exists yet, so arriving without
        /// either keeps the current filter. Both request models are then rebuilt at page 1 and the
        /// visible tab loads. The loads start without being awaited, so this method returns before
        /// the data arrives.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            WidgetPath = parameters.GetValue<string>("WidgetPath");
            var filterValues = parameters.GetValue<Filter>("filterOptions");
            if (filterValues != null)
            {
                FilterOptions = filterValues;
            }
            else
            {
                // Widget filter: of the four request types, only the one WidgetPath names stays
                // visible. For 'Drop', HideDropRequests is false while the trade, cover and open
                // flags are true; 'Pick Up' keeps open requests. No status is hidden, and the
                // range spans ten years either side of today.
                if (!string.IsNullOrEmpty(_widgetPath))
                {
                    FilterOptions = new Filter
                    {
                        StartAt = DateTime.Today.AddYears(-10).ToString(startAtFormatConst, _culture),
                        EndAt = DateTime.Today.AddYears(10).ToString(endAtFormatConst, _culture),
                        HideTradeRequests = !string.IsNullOrEmpty(_widgetPath) && !_widgetPath.Equals("Trade", StringComparison.InvariantCultureIgnoreCase),
                        HideCoverRequests = !string.IsNullOrEmpty(_widgetPath) && !_widgetPath.Equals("Cover", StringComparison.InvariantCultureIgnoreCase),
                        HideDropRequests = !string.IsNullOrEmpty(_widgetPath) && !_widgetPath.Equals("Drop", StringComparison.InvariantCultureIgnoreCase),
                        HideOpenRequests = !string.IsNullOrEmpty(_widgetPath) && !_widgetPath.Equals("Pick Up", StringComparison.InvariantCultureIgnoreCase),
                        HideApprovedRequests = false,
                        HideRejectedRequests = false,
                        HidePendingRequests = false,
                        HideCanceledRequests = false
                    };
                }
                else if (FilterOptions == null)
                {
                    // Default filter: it spans ten years either side of today and hides each
                    // request type the user settings do not let employees make. Open requests and
                    // every status stay visible.
                    FilterOptions = new Filter
                    {
                        StartAt = DateTime.Today.AddYears(-10).ToString(startAtFormatConst, _culture),
                        EndAt = DateTime.Today.AddYears(10).ToString(endAtFormatConst, _culture),
                        HideTradeRequests = !_appUtil.UserSettings.EmployeesCanTradeShifts,
                        HideCoverRequests = !_appUtil.UserSettings.EmployeesCanCoverShifts,
                        HideDropRequests = !_appUtil.UserSettings.EmployeeCanDropShifts,
                        HideOpenRequests = false,
                        HideApprovedRequests = false,
                        HideRejectedRequests = false,
                        HideCanceledRequests = false,
                    };
                }
            }
            // Both models take the chosen filter and restart at page 1, newest first by the
            // '-timestamp' sort.
            RequestsPendingRequestModel = new ManageRequestsRequestModel
            {
                Filter = _filterOptions,
                Page = 1,
                PageSize = PageSizeConst,
                Sort = "-timestamp"
            };
            RequestsAllRequestModel = new ManageRequestsRequestModel
            {
                Filter = _filterOptions,
                Page = 1,
                PageSize = PageSizeConst,
                Sort = "-timestamp"
            };
            // Only the tab currently shown loads; the other tab reloads when SwapTabs or a refresh
            // selects it.
            if (_isAllTabShowing)
            {
                GetAllRequests();
                GetAllRequestsMonthInfo();
            }
            else
            {
                GetPendingRequests();
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        /// <summary>
        /// Any value other than 'AllTab' selects the pending tab. The all-tab loads run one after
        /// the other, the list first and then the monthly dots. An exception is logged and
        /// IsLoading is reset, while the tab flag keeps its new value.
        /// </summary>
        private async Task SwapTabs(object tabName)
        {
            try
            {
                string tab = (string)tabName;
                if (tab == "AllTab")
                {
                    IsAllTabShowing = true;
                }
                else
                {
                    IsAllTabShowing = false;
                }

                if (_isAllTabShowing)
                {
                    await GetAllRequests();
                    await GetAllRequestsMonthInfo();
                }
                else
                {
                    await GetPendingRequests();
                }
            }
            catch (Exception e)
            {
                IsLoading = false;
                _logger.ReportException(e);
            }
        }

        /// <summary>
        /// Reloads the pending list from page 1 over the filter's own StartAt to EndAt, not the
        /// selected week. The collection is cleared in place when it has items and replaced when it
        /// is null or empty, so a filled list keeps the same instance across reloads.
        /// </summary>
        public async Task GetPendingRequests()
        {
            IsLoading = true;
            RequestsPendingRequestModel.Page = 1;
            if (_pendingRequests != null && _pendingRequests.Count > 0)
            {
                PendingRequests.Clear();
            }
            else
            {
                PendingRequests = new ObservableCollection<ManageRequestData>();
            }

            try
            {
                // The last three arguments sit where GetAllRequests passes the approved, rejected
                // and canceled hide flags. Fixing them to true here keeps those statuses out of
                // this list whatever the filter holds.
                var response = await _scheduleApi.GetAllRequestsBySupervisor(_requestsPendingRequestModel.Filter.StartAt,
                    _requestsPendingRequestModel.Filter.EndAt,
                    _requestsPendingRequestModel.Page,
                    _requestsPendingRequestModel.PageSize,
                    _requestsPendingRequestModel.Sort,
                    _requestsPendingRequestModel.Filter.HideTradeRequests,
                    _requestsPendingRequestModel.Filter.HideCoverRequests,
                    _requestsPendingRequestModel.Filter.HideDropRequests,
                    _requestsPendingRequestModel.Filter.HideOpenRequests,
                    true, true, true);

                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await ServiceHelper<ManageRequestsResponseModel>.ReadResponse(response);
                    this.PendingRequestsCounter = responseContent.Meta.Paging.TotalCount;
                    this.PendingRequestsPaging = responseContent.Meta.Paging;
                    // Load-more turns on when the page served is within the page count. With Page
                    // 1 of PagesCount 1 it is still 5; LoadMorePendingRequests then finds no next
                    // page and sets -1.
                    this.RemainingItemsThresholdPendingRequests = responseContent.Meta.Paging.Page <= responseContent.Meta.Paging.PagesCount ? 5 : -1;
                    foreach (var item in responseContent.Data)
                    {
                        // Labor codes are filled before each item is added, so bound views see
                        // them as soon as the row appears.
                        SetLaborCodes(item);
                        this.PendingRequests.Add(item);
                    }
                    IsLoading = false;
                }
                else
                {
                    // A failed status code leaves the freshly emptied list as it is and logs
                    // nothing.
                    IsLoading = false;
                }
            }
            catch (Exception e)
            {
                IsLoading = false;
                _logger.ReportError(e.ToString());
            }
        }

        /// <summary>
        /// Reloads the all tab for WeekStart to WeekEnd. It takes the type and status flags from
        /// the filter but ignores the filter's date range.
        /// </summary>
        public async Task GetAllRequests()
        {
            IsLoading = true;
            // Only the latest of overlapping reloads (quick date changes) fills the list.
            var load = ++_allRequestsLoad;
            RequestsAllRequestModel.Page = 1;
            if (_allRequests != null && _allRequests.Count > 0)
            {
                AllRequests.Clear();
            }
            else
            {
                AllRequests = new ObservableCollection<ManageRequestData>();
            }
            try
            {
                var response = await _scheduleApi.GetAllRequestsBySupervisor(
                    WeekStart.ToString(startAtFormatConst, _culture),
                    WeekEnd.ToString(endAtFormatConst, _culture),
                    _requestsAllRequestModel.Page,
                    _requestsAllRequestModel.PageSize,
                    _requestsAllRequestModel.Sort,
                    _requestsAllRequestModel.Filter.HideTradeRequests,
                    _requestsAllRequestModel.Filter.HideCoverRequests,
                    _requestsAllRequestModel.Filter.HideDropRequests,
                    _requestsAllRequestModel.Filter.HideOpenRequests,
                    _requestsAllRequestModel.Filter.HideApprovedRequests,
                    _requestsAllRequestModel.Filter.HideRejectedRequests,
                    _requestsAllRequestModel.Filter.HideCanceledRequests);
                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await ServiceHelper<ManageRequestsResponseModel>.ReadResponse(response);
                    // Trace: one date change starts load 1 and a quick second one starts load 2.
                    // When load 1's response arrives the counter reads 2, so load 1 returns and
                    // only load 2 fills the list. The check comes after the body is read, so a
                    // stale response is still read in full.
                    if (load != _allRequestsLoad)
                        return;
                    this.AllRequestsPaging = responseContent.Meta.Paging;
                    // Load-more stays off after the first all-tab page, and nothing in this method
                    // turns it back on.
                    this.RemainingItemsThresholdAllRequests = -1;
                    foreach (var item in responseContent.Data)
                    {
                        SetLaborCodes(item);
                        this.AllRequests.Add(item);
                    }
                    IsLoading = false;
                }
                else
                {
                    IsLoading = false;
                }
            }
            catch (Exception e)
            {
                IsLoading = false;
                _logger.ReportError(e.ToString());
            }
        }

        /// <summary>
        /// Fetches the summary the API returns for _selectedDate, sent at the start of its day with
        /// the all-tab flags, and turns days with requests into calendar dots. EmpEvents is cleared
        /// first, so the dots disappear during the fetch and stay empty if the fetch fails.
        /// </summary>
        public async Task GetAllRequestsMonthInfo()
        {
            IsLoading = true;
            EmpEvents.Clear();
            try
            {
                var response = await _scheduleApi.GetAllRequestsMonthlyInfo(Convert.ToDateTime(_selectedDate).ToString(startAtFormatConst, _culture),
                    _requestsAllRequestModel.Filter.HideTradeRequests,
                    _requestsAllRequestModel.Filter.HideCoverRequests,
                    _requestsAllRequestModel.Filter.HideDropRequests,
                    _requestsAllRequestModel.Filter.HideOpenRequests,
                    _requestsAllRequestModel.Filter.HideApprovedRequests,
                    _requestsAllRequestModel.Filter.HideRejectedRequests,
                    _requestsAllRequestModel.Filter.HideCanceledRequests);
                if (response.IsSuccessStatusCode)
                {
                    IsLoading = false;
                    _allRequestsMonthlyModelInfo = await ServiceHelper<MonthlyInfoModel>.ReadResponse(response);
                    PopulateEventsList(_allRequestsMonthlyModelInfo);
                }
                else
                {
                    IsLoading = false;
                }
            }
            catch (Exception e)
            {
                IsLoading = false;
                _logger.ReportError(e.ToString());
            }
        }

        /// <summary>
        /// Reloads the visible tab only while the session is valid; otherwise it hands off to the
        /// expired-session flow. IsRefreshing blocks a second refresh while one runs, and it is
        /// cleared after the loads, which catch their own errors.
        /// </summary>
        public async void ExecuteRefreshCommand()
        {
            if (await _appUtil.HasValidSession())
            {
                if (IsRefreshing)
                    return;

                IsRefreshing = true;

                if (IsAllTabShowing)
                {
                    await GetAllRequests();
                    await GetAllRequestsMonthInfo();
                }
                else
                {
                    await GetPendingRequests();
                }

                IsRefreshing = false;
            }
            else
            {
                await _appUtil.ExpiredSession();
            }
        }

        /// <summary>
        /// Appends the next pending page. IsLoading gates re-entry, so a threshold event that fires
        /// during any load is dropped. It relies on PendingRequestsPaging from an earlier
        /// successful GetPendingRequests.
        /// </summary>
        private async void LoadMorePendingRequests()
        {
            if (IsLoading)
                return;

            _activityIndicator?.ShowActivityIndicator();
            IsLoading = true;

            // Example: paging Page 1 of 3 asks for model page 2, and Page 2 of 3 asks for page 3.
            // At Page 3 of 3 the threshold goes to -1 and nothing is fetched. The model's own page
            // is the one incremented, while the server's paging decides whether another page
            // exists.
            if (_pendingRequestsPaging.Page < _pendingRequestsPaging.PagesCount)
            {
                RequestsPendingRequestModel.Page = _requestsPendingRequestModel.Page + 1;
                RemainingItemsThresholdPendingRequests = 5;
            }
            else
            {
                RemainingItemsThresholdPendingRequests = -1;
                _activityIndicator?.HideActivityIndicator();
                IsLoading = false;
                return;
            }

            try
            {
                // This is the same query as GetPendingRequests with the advanced page, and the
                // three statuses stay fixed to true.
                var response = await _scheduleApi.GetAllRequestsBySupervisor(_requestsPendingRequestModel.Filter.StartAt,
                    _requestsPendingRequestModel.Filter.EndAt,
                    _requestsPendingRequestModel.Page,
                    _requestsPendingRequestModel.PageSize,
                    _requestsPendingRequestModel.Sort,
                    _requestsPendingRequestModel.Filter.HideTradeRequests,
                    _requestsPendingRequestModel.Filter.HideCoverRequests,
                    _requestsPendingRequestModel.Filter.HideDropRequests,
                    _requestsPendingRequestModel.Filter.HideOpenRequests,
                    true, true, true);

                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await ServiceHelper<ManageRequestsResponseModel>.ReadResponse(response);
                    // The new paging replaces the old, so the next call compares against the page
                    // just served.
                    this.PendingRequestsPaging = responseContent.Meta.Paging;

                    foreach (var item in responseContent.Data)
                    {
                        SetLaborCodes(item);
                        this.PendingRequests.Add(item);
                    }

                    _activityIndicator?.HideActivityIndicator();
                    IsLoading = false;
                }
                else
                {
                    _activityIndicator?.HideActivityIndicator();
                    IsLoading = false;
                }
            }
            catch (Exception e)
            {
                _activityIndicator?.HideActivityIndicator();
                IsLoading = false;
                _logger.ReportError(e.ToString());
            }
        }

        /// <summary>
        /// Appends the next all-tab page for the same week range and is gated the same way as the
        /// pending version. It relies on AllRequestsPaging from a successful GetAllRequests.
        /// </summary>
        private async void LoadMoreAllRequests()
        {
            if (IsLoading)
                return;

            _activityIndicator?.ShowActivityIndicator();
            IsLoading = true;

            if (_allRequestsPaging.Page < _allRequestsPaging.PagesCount)
            {
                RequestsAllRequestModel.Page = _requestsAllRequestModel.Page + 1;
                RemainingItemsThresholdAllRequests = 5;
            }
            else
            {
                RemainingItemsThresholdAllRequests = -1;
                _activityIndicator?.HideActivityIndicator();
                IsLoading = false;
                return;
            }

            try
            {
                var response = await _scheduleApi.GetAllRequestsBySupervisor(WeekStart.ToString(startAtFormatConst, _culture),
                    WeekEnd.ToString(endAtFormatConst, _culture),
                    _requestsAllRequestModel.Page,
                    _requestsAllRequestModel.PageSize,
                    _requestsAllRequestModel.Sort,
                    _requestsAllRequestModel.Filter.HideTradeRequests,
                    _requestsAllRequestModel.Filter.HideCoverRequests,
                    _requestsAllRequestModel.Filter.HideDropRequests,
                    _requestsAllRequestModel.Filter.HideOpenRequests,
                    _requestsAllRequestModel.Filter.HideApprovedRequests,
                    _requestsAllRequestModel.Filter.HideRejectedRequests,
                    _requestsAllRequestModel.Filter.HideCanceledRequests);
                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await ServiceHelper<ManageRequestsResponseModel>.ReadResponse(response);
                    AllRequestsPaging = responseContent.Meta.Paging;

                    foreach (var item in responseContent.Data)
                    {
                        SetLaborCodes(item);
                        AllRequests.Add(item);
                    }

                    _activityIndicator?.HideActivityIndicator();
                    IsLoading = false;
                }
                else
                {
                    _activityIndicator?.HideActivityIndicator();
                    IsLoading = false;
                }
            }
            catch (Exception e)
            {
                _activityIndicator?.HideActivityIndicator();
                IsLoading = false;
                _logger.ReportError(e.ToString());
            }
        }

        public async void OpenMyScheduleRequests()
        {
            await _navigationService.NavigateAsync("RequestsView");
        }

        /// <summary>
        /// Passes the tapped request to the details page under 'requestDetails'.
        /// </summary>
        public async void OpenRequestDetails(ManageRequestData request)
        {
            var navParams = new NavigationParameters()
            {
                { "requestDetails", request },
            };
            await _navigationService.NavigateAsync("ManageRequestDetailsView", navParams);
        }

        /// <summary>
        /// Hands the current filter and the pending-tab flag to the filter page. OnNavigatedTo
        /// reads an incoming filter under a different key, 'filterOptions'.
        /// </summary>
        public async void OpenManageScheduleRequestFilters()
        {
            var navParams = new NavigationParameters()
            {
                { "AppliedFilters", FilterOptions },
                {"IsPendingTab", !_isAllTabShowing },
            };
            await _navigationService.NavigateAsync("ManageScheduleRequestsFiltersView", navParams);
        }

        /// <summary>
        /// Toggles between week and month view. _isMonthShowing changes before ChevronRotation is
        /// assigned because the getter derives the angle from it. The row heights are star weights
        /// per platform, and other platforms keep their previous height.
        /// </summary>
        private void ChangeViewMode(object parameter)
        {
            if (_isMonthShowing)
            {
                _isMonthShowing = false;
                ChevronRotation = 90;
                ViewMode = CalendarViewMode.Week;
                if (Device.RuntimePlatform == "iOS")
                {
                    ViewModeHeight = new GridLength(7, GridUnitType.Star);
                    // On iOS, two writes move DisplayDate a day past SelectedDate and then a day
                    // before it, so it ends one day before SelectedDate.
                    DisplayDate = SelectedDate.Value.AddDays(1);
                    DisplayDate = SelectedDate.Value.AddDays(-1);
                }
                else if (Device.RuntimePlatform == "Android")
                {
                    ViewModeHeight = new GridLength(8, GridUnitType.Star);
                }
                _logger.TrackEvent("Calendar View Mode changed to Week");
            }
            else
            {
                _isMonthShowing = true;
                ChevronRotation = 270;
                ViewMode = CalendarViewMode.Month;
                if (Device.RuntimePlatform == "iOS")
                {
                    ViewModeHeight = new GridLength(40, GridUnitType.Star);
                }
                else if (Device.RuntimePlatform == "Android")
                {
                    ViewModeHeight = new GridLength(50, GridUnitType.Star);
                }
                _logger.TrackEvent("Calendar View Mode changed to Month");
            }
        }

        /// <summary>
        /// Selection changes are ignored; date changes are handled in DisplayDateChanged.
        /// </summary>
        private void CalendarSelectionChanged(object parameter) { }

        /// <summary>
        /// Handles the calendar's display-date change, whose arguments carry the previous and the
        /// new value. Arguments of any other type are ignored. In month view, a move to a later
        /// month and a move to an earlier month each choose their own selected date; otherwise the
        /// new date is selected. Afterwards the all tab reloads when in week view and OnNavigatedTo
        /// has already run.
        /// </summary>
        private async void DisplayDateChanged(object args)
        {
            ValueChangedEventArgs<object> eventArgs = args as ValueChangedEventArgs<object>;
            if (eventArgs == null)
            {
                return;
            }

            var previousDate = (DateTime)eventArgs.PreviousValue;
            var newDate = (DateTime)eventArgs.NewValue;
            if (previousDate.Month != newDate.Month && previousDate.Date < newDate.Date && _isMonthShowing)
            {
                //month forward
                var lastDayOfNewMonth = new DateTime(newDate.Year, newDate.Month, 1).AddDays(-1);
                // The day before the first of newDate's month is stepped back by the helper's
                // count for newDate's weekday to give weekStart. weekEnd falls one second before
                // seven days later.
                var firstDayOfWeek = StaticDataHelper.Instance.FirstDayOfWeek - 1;
                var endDateDay = (int)newDate.DayOfWeek;
                int nrFirstDay =
                    CalendarHelper.GetNumberOfFirstDayInCalendarWeek(firstDayOfWeek, endDateDay);
                var weekStart = lastDayOfNewMonth.AddDays(-nrFirstDay);
                var weekEnd = weekStart.AddDays(7).AddSeconds(-1);
                var firstDayOfNewMonth = new DateTime(newDate.Year, newDate.Month, 1);

                var daysModificate = newDate.Subtract(previousDate);
                var daysModificateInt = (int)daysModificate.TotalDays;

                // Together the two alternatives mean that newDate is past weekEnd and the whole
                // days moved differ from the day number of the day before the first. When that
                // holds newDate itself is selected; otherwise the first of its month is.
                if ((newDate > weekEnd && daysModificateInt > lastDayOfNewMonth.Day) ||
                    (newDate > weekEnd && daysModificateInt < lastDayOfNewMonth.Day))
                {
                    SelectedDate = newDate;
                }
                else
                {
                    SelectedDate = firstDayOfNewMonth;
                }
            }
            else if (previousDate.Month != newDate.Month && previousDate.Date > newDate.Date && _isMonthShowing)
            {
                //month backward
                var lastDayOfNewMonth = DateTime.DaysInMonth(newDate.Year, newDate.Month);

                // A move back selects the last day of the new month: moving into a 30-day month
                // selects its 30th, and DaysInMonth accounts for leap-year Februaries.
                var newSelectedDate = new DateTime(newDate.Year, newDate.Month, lastDayOfNewMonth);
                SelectedDate = newSelectedDate;
            }
            else
            {
                // In week view, or in month view within one month, the date is selected as given
                // and the previous one is kept in OldDate. On iOS, MessagingCenter also sends the
                // 'UpdateCalendar' message with 'Calendar' as its sender.
                SelectedDate = newDate;
                OldDate = previousDate;
                if (Device.RuntimePlatform == "iOS")
                {
                    MessagingCenter.Send("Calendar", "UpdateCalendar");
                }
            }

            // Reloads happen only in week view and only after OnNavigatedTo has created the
            // request model. The fetches are awaited, one after the other, as on refresh.
            if (ViewMode == CalendarViewMode.Week && RequestsAllRequestModel != null)
            {
                // Each load sets IsLoading itself, and the outer true and false bracket the pair
                // so the flag ends false after both.
                IsLoading = true;
                await GetAllRequests();
                await GetAllRequestsMonthInfo();
                IsLoading = false;
            }
        }

        /// <summary>
        /// Clears the dots, then adds one black dot for each day with requests across every week of
        /// the summary. A day is skipped when a dot with the same StartDate already exists, so a
        /// date listed in two weeks gets one dot. A null model or one with no weeks leaves the
        /// calendar empty.
        /// </summary>
        private void PopulateEventsList(MonthlyInfoModel monthlyInfoModel)
        {
            EmpEvents?.Clear();
            if (monthlyInfoModel == null || !monthlyInfoModel.Weeks.Any())
                return;

            var empEvents = monthlyInfoModel?.Weeks?.SelectMany(x => x.Days).Where(x => x.HasRequests).Select(x => new CalendarEvent
            {
                StartDate = x.Date,
                EndDate = x.Date,
                IsAllDay = false,
                Color = Color.Black
            }).ToList();
            // The list is built here and the additions run later on the main thread, after the
            // clear above.
            Device.BeginInvokeOnMainThread(() =>
            {
                empEvents.ForEach(x =>
                {
                    if (!EmpEvents.Any(y => y.StartDate == x.StartDate))
                    {
                        EmpEvents.Add(x);
                    }
                });
            });
        }

        // laborCosting api
        async Task GetLaborCosting()
        {
            IsLoading = true;
            try
            {
                // An invalid session sends the user to the login page and leaves
                // LaborCategoriesList unchanged.
                var isValidSession = _appUtil.HasValidSession().Result;
                if (!isValidSession)
                {
                    //Token not valid, shouldn't try to refresh, means token expired or not valid
                    await _appUtil.ShowLoginPage();
                    return;
                }

                // A failed status still assigns this empty list, so it replaces any earlier list
                // with an empty one.
                List<LaborCategoryModel> LaborCategoryResponseModel = new List<LaborCategoryModel>();
                var response = await _scheduleApi.GetLaborCosting();
                if (response.IsSuccessStatusCode)
                {
                    LaborCategoryResponseModel = await ServiceHelper<List<LaborCategoryModel>>.ReadResponse(response);
                }
                LaborCategoriesList = LaborCategoryResponseModel;
                IsLoading = false;
            }
            catch (Exception ex)
            {
                IsLoading = false;
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Returns an empty list when either input is null or empty. Otherwise ScheduleHelper
        /// builds the codes from the request's category map and the loaded categories.
        /// </summary>
        List<LaborCode> MapLaborCodes(Dictionary<Guid, LaborCode> laborCodes, List<LaborCategoryModel> laborCategoriesList)
        {
            var result = new List<LaborCode>();
            if (laborCodes != null && laborCodes.Any() && laborCategoriesList != null && laborCategoriesList.Any())
            {
                result = ScheduleHelper.SetLaborCodes(laborCodes, laborCategoriesList);
            }
            return result;
        }

        /// <summary>
        /// Fills LaborCodes on the part of the request that matches its type: drop, open, replace,
        /// or, for a trade, the current employee's shift. Other types pass through unchanged. The
        /// item is changed in place and returned, the callers here ignore the return value, and the
        /// sub-object matching the type must be non-null.
        /// </summary>
        private ManageRequestData SetLaborCodes(ManageRequestData item)
        {
            switch (item.ShiftRequestType)
            {
                case ShiftRequestType.Drop:
                    item.ShiftDropRequest.LaborCodes = MapLaborCodes(item.ShiftDropRequest.LaborCategories, LaborCategoriesList);
                    break;
                case ShiftRequestType.Open:
                    item.ShiftOpenRequest.LaborCodes = MapLaborCodes(item.ShiftOpenRequest.LaborCategories, LaborCategoriesList);
                    break;
                case ShiftRequestType.Replace:
                    item.ShiftReplaceRequest.LaborCodes = MapLaborCodes(item.ShiftReplaceRequest.LaborCategories, LaborCategoriesList);
                    break;
                case ShiftRequestType.Trade:
                    item.ShiftTradeRequest.CurrentEmployeeShift.LaborCodes = MapLaborCodes(item.ShiftTradeRequest.CurrentEmployeeShift.LaborCategories, LaborCategoriesList);
                    break;
                default:
                    break;
            }
            return item;
        }
    }
}
