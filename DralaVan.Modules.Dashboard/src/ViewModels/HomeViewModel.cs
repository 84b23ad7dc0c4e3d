/*
 * Runs the Home dashboard. It builds the tile list from FeatureDataHelper, starts one data request
 * for each shown tile, and fills each tile when its loader calls back into the public Load methods
 * or HandleError. Tile state moves through IsLoading, IsError and IsDone, and tap handling uses
 * that state to choose between a retry through ReloadTile and navigation through GoToFeature. Most
 * shared state lives in _appUtil: cached API results, per-feature refresh flags, punch state, and
 * a pending notification type that DeepLinkToFeature consumes once the matching tile has data.
 * Schedule users get extra tiles inserted next to the Schedule tile.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Input;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.Dashboard.Loaders;
using DralaVan.Modules.Dashboard.Services;
using DralaVan.Modules.ManageEmployees.Services;
using DralaVan.Modules.Recognition.Models;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ATS;
using DralaVan.Shared.Models.AutoRun;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.Models.CompanyNews;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Services;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using Prism.Navigation.TabbedPages;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using HttpResponseMessage = System.Net.Http.HttpResponseMessage;

namespace DralaVan.Modules.Dashboard.ViewModels
{
    /// <summary>
    /// Implementing ITapLock lets the log-hours and wallet handlers call AcquireTapLock, so a quick
    /// second tap does not start the same navigation twice. The TapLockVars property declared
    /// further down is this interface's member.
    /// </summary>
    public class HomeViewModel : ViewModelBase, ITapLock
    {
        /// <summary>
        /// This value and the next are sent as the "tileClicked" parameter to
        /// WalletNavigationAckView. When that page returns, OnNavigatedTo reads the same value back
        /// and passes it to NavigateToWalletAfterAcknowledgement, so both ends must use these exact
        /// strings.
        /// </summary>
        private const string AccessEarnedWages = "AccessEarnedWages";
        private const string ZallariaPayCard = "ZallariaPayCard";
        /// <summary>
        /// LoadCalendar uses this to decide whether a shift that has already started can still be
        /// the next shift, and GetShiftInterval uses it to decide whether a shift is labelled
        /// ongoing.
        /// </summary>
        private const int ongoingShiftsAllowedDiff = 15; // 15 minutes
        /// <summary>
        /// A number of seconds. SetPunchButtonStatus keeps the punch button disabled for this long
        /// after a punch is created on this device.
        /// </summary>
        private const int PunchInterval = 60;

        private readonly ITalentApiClient _talentApiClient;
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly IAppHandler _appHandler;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IBrowser _browser;
        private readonly IAlertsHelper _alertsHelper;
        private readonly ISSOHelper _sSOHelper;
        private readonly IPushNotificationsHelper _pushNotificationsHelper;
        private readonly IPermissionsHelper _permissionsHelper;
        private readonly ILogger _logger;
        private readonly IPunchHelper _punchHelper;
        private readonly IAuthenticatedApimClient _authenticatedApimClient;
        private readonly ILocationHelper _locationHelper;
        private readonly IToast _toastHelper;
        private readonly IPunchDb _punchDb;

        private readonly ITimePunchService _timePunchService;
        /// <summary>
        /// Created once in the constructor from the APIM client. It serves the accrual-based time
        /// off calls: the HasAccruals check, accrual balances, and the manager request list.
        /// </summary>
        private readonly ITimeOff _timeOffAuthApi;
        private readonly IWalletHelper _walletHelper;
        private readonly IWebView _webView;
        private readonly IFeatureDb _featureDb;
        /// <summary>
        /// These are backing fields for the task badge. LoadTasksAndNotifications sets
        /// HasPendingTasks and PendingTasksCount from the employee task list.
        /// </summary>
        private bool _hasPendingTasks;
        private int _taskAlertDigits;
        private string _pendingTasksCount;
        /// <summary>
        /// Both mappers turn the newer accrual API models into the older models.
        /// LoadTimeOffBalancesData and LoadManageTimeOffData can then show data from either API.
        /// </summary>
        private readonly IMapper<AccrualBalancesModel, TimeOffAccrualDetails> _accrualBalancesMapper;
        private readonly IMapper<TimeOffRequestSummaryForManager, ManageTimeOffRequest> _timeOffRequestForManagerMapper;
        private readonly INetworkHelper _networkHelper;

        public string PageName => ResourceHelper.GetText("Home");
        public string ClientName => _appUtil.SelectedClient.ClientName;
        public string Greeting => DateTimeHelper.GetGreeting();
        /// <summary>
        /// Both parts use null-conditional access, so a missing UserInfo gives a single space
        /// instead of an exception.
        /// </summary>
        public string LoginUserName => $"{_appUtil.AuthResult.UserInfo?.FirstName} {_appUtil.AuthResult.UserInfo?.LastName}";
        /// <summary>
        /// The shift query strings use custom formats in which ':' is the culture's time separator.
        /// Fixing en-US keeps the yyyy-MM-ddTHH:mm:ss strings sent to the schedule APIs the same on
        /// every device locale.
        /// </summary>
        private readonly CultureInfo _culture = new CultureInfo("en-US");

        
        /// <summary>
        /// A new Command is built on each get. The tapped next-shift object is the parameter.
        /// Scheduling users open the shift details page, and everyone else is switched to the
        /// Schedule tab.
        /// </summary>
        public Command<object> GoToShiftDetails
        {
            get
            {
                return new Command<object>((obj) =>
                {
                    // A null parameter is ignored. Any other value must be a NextShiftDetails,
                    // because the cast below throws for other types.
                    if (obj == null)
                    {
                        return;
                    }

                    if (_appUtil.AuthorizedAccess.HasZallariaScheduling || _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin)
                    {
                        NextShiftDetails shift = (NextShiftDetails)obj;
                        // The distance is formatted using the user's distance and metric settings
                        // from _appUtil.UserSettings. Those settings must be loaded, which
                        // LoadTileData ensures for scheduling users before the tile shows a shift.
                        var shiftDistance = DralaVan.Modules.Schedule.Helpers.ScheduleHelper.GetShiftDistanceFormatted(_appUtil.UserSettings.CalculateDistance, shift.ShiftDistance, _appUtil.UserSettings.CalculateDistanceMetric);

                        shift.ShiftDistanceFormated = shiftDistance;

                        // The shift is handed to the details page through _appUtil.ShiftDetails,
                        // not as a navigation parameter, so it must be set before NavigateAsync
                        // runs.
                        _appUtil.ShiftDetails = shift;
                        _navigationService.NavigateAsync("ShiftDetailsView");
                    }
                    else
                    {
                        _logger.TrackEvent("User Navigated to Schedule");
                        // Tabs are selected by name. Enum.GetName turns AppFeature.Schedule into
                        // the string "Schedule".
                        _navigationService.SelectTabAsync(Enum.GetName(typeof(AppFeature), AppFeature.Schedule));
                    }
                });
            }
        }

        /// <summary>
        /// ReloadTileCommand and TappedOnTileCommand are bound per tile. RefreshCommand serves
        /// pull-to-refresh. All three are assigned once in the constructor.
        /// </summary>
        public ICommand ReloadTileCommand { get; }
        public ICommand RefreshCommand { get; }
        public ICommand NavigateToProfile { get; set; }
        public ICommand NavigateToTasksAndNotifications { get; set; }
        public ICommand TappedOnTileCommand { get; set; }
        private string _profilePictureUrl;
        public string ProfilePictureUrl
        {
            get { return _profilePictureUrl; }
            set { SetProperty(ref _profilePictureUrl, value); }
        }

        private TimeSheetSummary _currentTimeSheetSummary;
        /// <summary>
        /// If the scheduling app is missing, the user is told and the store page opens in a web
        /// view. If it is installed, an SSO token is fetched first, stored in _appUtil.XimbleToken,
        /// and then the app is launched.
        /// </summary>
        public Command OnSelectZallariaSchedulingActionLink
        {
            get
            {
                return new Command(async () =>
                {
                    // Each platform needs its own launch identifier: a URL scheme on iOS, a
                    // package name on Android.
                    string urischeme = Device.RuntimePlatform == "iOS" ? "ximbleios://" : "com.ximble.android";
                    // The same platform-specific identifier is used for the install check and the
                    // launch, so both refer to the same app.
                    bool appInstalled = await _appHandler.IsAppInstalled(urischeme);

                    if (!appInstalled)
                    {
                        await _alertsHelper.DisplayAlertAsyncWithResourceKeys("ZallariaScheduling", "ZallariaSchedulingPrompt", "AlertOk");
                        _activityIndicator.ShowActivityIndicator();
                        _webView.LoadWebView(AppConstants.ZallariaScheduling_StoreUrl);
                        _activityIndicator.HideActivityIndicator();
                    }
                    else
                    {
                        _activityIndicator.ShowActivityIndicator();
                        // The indicator is shown before the token request. The request must finish
                        // before LaunchApp so the token is already in _appUtil when the other app
                        // opens.
                        var ssoResponse = await _mobileAuthHcmClient.CreateService<ISSOByPartner>().GetSSOByPartner("ximble");

                        // On any status other than 200 OK, no token is stored and the app is not
                        // launched. The indicator is still hidden below.
                        if (ssoResponse.StatusCode == HttpStatusCode.OK)
                        {

                            var ssoToken = await ServiceHelper<string>.ReadResponse(ssoResponse);
                       

                            if (!string.IsNullOrWhiteSpace(ssoToken))
                            {
                                // The body is a JSON string, so the token arrives wrapped in
                                // quotes.
                                ssoToken = ssoToken.Trim('"');
                                _appUtil.XimbleToken = ssoToken;
                            }

                            // Launch the Zallaria Scheduling App
                            await _appHandler.LaunchApp(urischeme);
                        }

                        // This runs on both the OK and the non-OK status path, so the indicator is
                        // not left showing after a failed token request.
                        _activityIndicator.HideActivityIndicator();
                    }

                });
            }
        }

        /// <summary>
        /// The property is typed Command but holds a Command&lt;object&gt;, which derives from it.
        /// The binding passes the tile, and only the Schedule and ManageSchedule tiles lead
        /// anywhere.
        /// </summary>
        public Command OnSelectScheduleRequestsActionLink
        {
            get
            {
                return new Command<object>(async (parameter) =>
                {
                    // A parameter that is not a FeatureDataModel becomes null and is ignored.
                    // Features other than the two cases below also do nothing.
                    var selectedFeature = parameter as FeatureDataModel;

                    if (selectedFeature == null) return;

                    switch (selectedFeature.AppFeature)
                    {
                        case AppFeature.Schedule:
                            // My Schedule Requests
                            await _navigationService.NavigateAsync("RequestsView");
                            break;
                        case AppFeature.ManageSchedule:
                            // Manage Schedule Requests
                            await _navigationService.NavigateAsync("ManageRequestsView");
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// Opens today's time sheet. It passes the summary that LoadTimeSheet stored in
        /// _currentTimeSheetSummary, which is still null if the TimeSheet tile has not loaded yet.
        /// </summary>
        public Command OnSelectLogHoursActionLink
        {
            get
            {
                return new Command(async () =>
                {
                    _activityIndicator.ShowActivityIndicator();

                    // The session is checked before the tap lock is taken, so an expired session
                    // goes to login without using the lock.
                    if (!await _appUtil.HasValidSession())
                    {
                        await _appUtil.ShowLoginPage();
                        return;
                    }

                    if (!this.AcquireTapLock())
                    {
                        return;
                    }

                    // The time sheet page receives the current pay period summary, a flag that
                    // marks it as the current period, and the moment of the tap as the processing
                    // date.
                    NavigationParameters navigationParameters = new NavigationParameters
                    {
                        { "payPeriodTimeSheetSummary", _currentTimeSheetSummary },
                        { "currentPayPeriod", true},
                        { "processingDate", DateTime.Now}
                    };

                    var navResult = await _navigationService.NavigateAsync("TimeSheetDetails", navigationParameters);
                    if (!navResult.Success)
                    {
                        _logger.ReportError($"Error navigating to survey {navResult.Exception}");
                    }

                    _activityIndicator.HideActivityIndicator();
                });
            }

        }

        /// <summary>
        /// This is the tap lock state that ITapLock requires. The Home view model stores it but
        /// never sets it.
        /// </summary>
        public TapLockVars TapLockVars { get; set; }

        /// <summary>
        /// Called from the tile list selection. An error tile is retried, a loaded tile or one with
        /// no data opens its feature, and a tile still loading only has its selection cleared.
        /// </summary>
        public void SelectedFeatureChangedInList(object obj)
        {
            if (obj == null) return;

            // The cast throws if the selected item is not a FeatureDataModel. A null item returns
            // earlier.
            var selectedTile = (FeatureDataModel)obj;

            if (selectedTile.IsError)
            {
                // ReloadTile returns a Task that is not awaited here. Its errors are handled
                // inside LoadTileData.
                ReloadTile(selectedTile);
                return;
            }

            // Tiles that load no data open at once. Tiles with data open only after loading
            // succeeds.
            if (selectedTile.IsDone || !selectedTile.ShouldLoadTileData)
            {
                GoToFeature(selectedTile);
                return;
            }

            // Clearing the selection lets the same tile be tapped again while it is still loading.
            SelectedTile = null;  // Reset so user can select it again.
        }

        /// <summary>
        /// This is the list's selected item. Several GoToFeature cases set it back to null so the
        /// same tile can be selected again after returning.
        /// </summary>
        private FeatureDataModel _selectedTile;

        public FeatureDataModel SelectedTile
        {
            get => _selectedTile;
            set => SetProperty(ref _selectedTile, value);
        }

        /// <summary>
        /// LoadAllTilesAsync replaces this list as a whole, and the schedule helpers insert extra
        /// tiles into it. Every Load method finds its tile with First, which throws when that
        /// feature's tile is not in the list.
        /// </summary>
        private ObservableCollection<FeatureDataModel> _tiles;
        public ObservableCollection<FeatureDataModel> Tiles
        {
            get { return _tiles; }
            set { SetProperty(ref _tiles, value); }
        }

        private bool _isLimitedAccessHomePage = false;
        public bool IsLimitedAccessHomePage
        {
            get { return _isLimitedAccessHomePage; }
            set { SetProperty(ref _isLimitedAccessHomePage, value); }
        }

        /// <summary>
        /// True when the schedule data gave no next shift. LoadCalendar and LoadNextShiftData set
        /// it, and HandleError resets it to false for the Schedule tile.
        /// </summary>
        private bool _isNextShiftDetailsEmpty = false;
        public bool IsNextShiftDetailsEmpty
        {
            get { return _isNextShiftDetailsEmpty; }
            set { SetProperty(ref _isNextShiftDetailsEmpty, value); }
        }

        private ContentView _limitedAccessHomePage;
        public ContentView LimitedAccessHomePage
        {
            get { return _limitedAccessHomePage; }
            set { SetProperty(ref _limitedAccessHomePage, value); }
        }




        /// <summary>
        /// True only when the last balances load produced at least one row. HandleError clears it
        /// when the TORBalances tile fails.
        /// </summary>
        private bool _hasTORBalancesData = false;
        public bool HasTORBalancesData
        {
            get { return _hasTORBalancesData; }
            set { SetProperty(ref _hasTORBalancesData, value); }
        }

        /// <summary>
        /// Set by InitializePunches. It is true when at least one recent punch came back from the
        /// server.
        /// </summary>
        private bool _hasPunchesData = false;
        public bool HasPunchesData
        {
            get { return _hasPunchesData; }
            set { SetProperty(ref _hasPunchesData, value); }
        }

        

        /// <summary>
        /// The punch whose Status picks the status icon in SetPunchStatus. FormatPunchData sets it,
        /// so SetPunchStatus must run after it.
        /// </summary>
        private Punch _recentPunch;

        /// <summary>
        /// Recent punches sorted newest first by InitializePunches. The first entry becomes
        /// _appUtil.LastPunchOnHome when no local punch is pending.
        /// </summary>
        private List<PunchDisplay> _recentPunches;
        public List<PunchDisplay> RecentPunches
        {
            get => _recentPunches;
            set => SetProperty(ref _recentPunches, value);
        }

        /// <summary>
        /// Guards ExecuteRefreshCommand, so a second pull-to-refresh is ignored while the first is
        /// still reloading tiles.
        /// </summary>
        private bool _isRefreshing = false;
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set { SetProperty(ref _isRefreshing, value); }
        }

        /// <summary>
        /// Backing field for HasAlertsAccess. The constructor sets it from the employee's access
        /// level.
        /// </summary>
        private bool _hasAlertsAccess = false;

        private bool _hasBackButton = false;

        public bool HasAlertsAccess
        {
            get => _hasAlertsAccess;
            set => SetProperty(ref _hasAlertsAccess, value);
        }

        public bool HasBackButton 
        { 
            get => _hasBackButton;
            set
            {
                SetProperty(ref _hasBackButton, value);
            }
        }

        /// <summary>
        /// Badge text for pending tasks: empty, a count, or "99+". It is shown together with
        /// HasPendingTasks.
        /// </summary>
        public string PendingTasksCount
        {
            get => _pendingTasksCount;
            set => SetProperty(ref _pendingTasksCount, value);
        }

        public bool HasPendingTasks
        {
            get => _hasPendingTasks;
            set => SetProperty(ref _hasPendingTasks, value);
        }

        /// <summary>
        /// Stores the dependencies, clears the wallet refresh flags, and starts the first tile
        /// load. It then wires the commands, checks for a pending Chat deep link, and subscribes to
        /// the app-resumed message.
        /// </summary>
        public HomeViewModel(INavigationService navigationService, 
                             IAppUtil appUtil, 
                             IAppSettings appSettings, 
                             IAppHandler appHandler, 
                             IMobileAuthHcmClient mobileAuthHcmClient, 
                             IActivityIndicator activityIndicator, 
                             IAlertsHelper alertsHelper, 
                             IBrowser browser,
                             ISSOHelper sSOHelper,
                             ILogger logger,
                             IPushNotificationsHelper pushNotificationsHelper,
                             IPermissionsHelper permissionsHelper,
                             IAuthenticatedHcmClient authenticatedHcmClient,
                             IAuthenticatedApimClient authenticatedApimClient,
                             INetworkHelper networkHelper,
                             IPunchHelper punchHelper,
                             ILocationHelper locationHelper,
                             IToast toast,
                             IPunchDb punchDb,
                             IWalletHelper walletHelper,
                             IWebView webView,
                             IFeatureDb featureDb,
                             ITalentApiClient talentApiClient,
                             IMapper<AccrualBalancesModel, TimeOffAccrualDetails> accrualBalancesMapper,
                             IMapper<TimeOffRequestSummaryForManager, ManageTimeOffRequest> timeOffRequestForManagerMapper) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _appSettings = appSettings;
            _appHandler = appHandler;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _authenticatedHcmClient = authenticatedHcmClient;
            _authenticatedApimClient = authenticatedApimClient;
            _alertsHelper = alertsHelper;
            _browser = browser;
            _activityIndicator = activityIndicator;
            _sSOHelper = sSOHelper;
            _pushNotificationsHelper = pushNotificationsHelper;
            _permissionsHelper = permissionsHelper;
            _logger = logger;
            _punchHelper = punchHelper;
            _networkHelper = networkHelper;
            _locationHelper = locationHelper;
            _toastHelper = toast;
            _punchDb = punchDb;
            _walletHelper = walletHelper;

            _appUtil.RefreshPayCard = false;
            _appUtil.RefreshAccessEarnedWages = false;

            // Api
            _timePunchService = _authenticatedApimClient.CreateService<ITimePunchService>();
            _timeOffAuthApi = _authenticatedApimClient.CreateService<ITimeOff>();

            _webView = webView;
            _featureDb = featureDb;
            _talentApiClient = talentApiClient;
            _accrualBalancesMapper = accrualBalancesMapper;
            _timeOffRequestForManagerMapper = timeOffRequestForManagerMapper;

            HasBackButton = false;
            // Terminated employees and pay-documents-only users see no alerts. NavigateToProfile
            // applies the same rule.
            HasAlertsAccess = !(_appUtil.AuthorizedAccess.IsTerminatedEmployee || _appUtil.AuthorizedAccess.HasPayDocumentsOnly);

            if (_appUtil.AuthorizedAccess.HasViewEmployeeProfile)
            {
                // The photo URL is the account's PictureUrl base, then the employee GUID built
                // from EmployeeUid and ClientId, then "/photo". It is only built for users who may
                // view an employee profile.
                ProfilePictureUrl = $"{_appUtil.AuthResult.PictureUrl}{EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId)}/photo";
            }

            // Not awaited, so Tiles stays null until the feature list comes back.
            // LoadAllTilesAsync catches and logs its own exceptions.
            LoadAllTilesAsync();

            RefreshCommand = new Command(ExecuteRefreshCommand);
            // Terminated employees and pay-documents-only users stay on Home when they tap the
            // profile.
            NavigateToProfile = new Command(async () =>
            {
                if (!_appUtil.AuthorizedAccess.IsTerminatedEmployee && !_appUtil.AuthorizedAccess.HasPayDocumentsOnly)
                {
                    await _navigationService.NavigateAsync("MyProfile");
                }
            });

            NavigateToTasksAndNotifications = new Command(async () =>
            {
                 await _navigationService.NavigateAsync("TasksAndNotifications");
            });
            // The reload command passes isError true. That flag only appears in the log message
            // when a null tile model reaches LoadTileData.
            ReloadTileCommand = new Command<FeatureDataModel>((obj) => ReloadTile(obj, true));
            // A Prism DelegateCommand typed to the tile model. TappedOnTile decides between a
            // retry and navigation.
            TappedOnTileCommand = new DelegateCommand<FeatureDataModel>(TappedOnTile);

            // Populate Chat Feature Tile
            if (_appUtil.HasChatFeature())
            {
                // The Chat tile has no loader to call DeepLinkToFeature after data arrives, so a
                // pending Chat notification is checked here at construction.
                DeepLinkToFeature(AppFeature.Chat);
            }

            // The handler is removed before it is added, so a recreated view model does not run
            // the deep link twice on resume.
            MessagingCenter.Unsubscribe<string, AppFeature>("Notification", "AppResumed");
            MessagingCenter.Subscribe<string, AppFeature>("Notification", "AppResumed", (sender, args) =>
            {
                DeepLinkToFeature(args);
            });
        }

        /// <summary>
        /// The order is: the Manage Schedule shortcut, which returns early; the wallet
        /// acknowledgement follow-up; refreshing flagged tiles; the optional next-shift reload; and
        /// last, the profile picture refresh.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // This flag sends the user straight on to Manage Schedule and skips the tile refresh.
            if (parameters.GetValue<bool>("navigateToManageSchedule"))
            {
                _ = _navigationService.NavigateAsync("ManageSchedule");
                return;
            }

            // navigateToWallet and tileClicked are the values that WalletNavigationAckView sends
            // back after the acknowledgement page is closed.
            if (parameters.GetNavigationMode() == NavigationMode.Back)
            {
                bool navigateToWallet = parameters.GetValue<bool>("navigateToWallet");
                string tileClicked = parameters.GetValue<string>("tileClicked");

                // Coming back from the acknowledgement page continues to the wallet that was
                // tapped, but only if the user accepted.
                if (navigateToWallet && _appSettings.DidUserAcknowledgeWalletNavigation)
                {
                    _walletHelper.NavigateToWalletAfterAcknowledgement(_navigationService, tileClicked);
                }
            }

            // This reloads every feature that other pages flagged with ShouldRefreshTile or
            // ShouldRefreshTileFromAppData while the user was away from Home.
            CheckAndRefreshTiles();

            // Coming back with LoadMySchedule reloads the next-shift data for the Schedule tile.
            if (parameters.GetNavigationMode() == NavigationMode.Back && parameters.GetValue<bool>("LoadMySchedule"))
            {
                // First throws if there is no Schedule tile, so LoadMySchedule should only be sent
                // back to Home when that tile is shown.
                var scheduleTile = Tiles.First(t => t.AppFeature == AppFeature.Schedule);
                scheduleTile.ShowScheduleWidget = false;
                // The window starts 15 minutes in the past so a shift that has just begun is still
                // returned. It ends at midnight seven days from today, matching the range used in
                // LoadCalendar.
                string startAt = DateTime.Now.AddMinutes(-15).ToString("yyyy-MM-ddTHH:mm:ss", _culture); // 15-minute deadline.
                string endAt = DateTime.Today.AddDays(7).ToString("yyyy-MM-ddTHH:mm:ss", _culture); // The local date ending time
                // Subscribe returns at once. ShowScheduleWidget is therefore set back to true
                // right after the request starts, before the reply arrives.
                _authenticatedApimClient.CreateService<INextShiftsData>().GetNextShiftsData(_appUtil.SelectedClient.ClientId, startAt, endAt).Subscribe(new NextShiftsDataLoader(this));
                scheduleTile.ShowScheduleWidget = true;
            }

            // Another page sets ProfilePictureUpdated after changing the photo. It is cleared here
            // once the image has been rebound.
            if (_appUtil.ProfilePictureUpdated)
            {
                // Setting the URL to null and back makes the image binding fetch the same URL
                // again after a profile picture change.
                var url = ProfilePictureUrl;
                ProfilePictureUrl = null;
                ProfilePictureUrl = url;
                _appUtil.ProfilePictureUpdated = false;
            }
        }

        /// <summary>
        /// A deep link shows the activity indicator just before GoToFeature navigates away. Hiding
        /// it on the main thread here makes sure it does not stay over the next page.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters) 
        {
            base.OnNavigatedFrom(parameters);

            Device.BeginInvokeOnMainThread(() =>
            {
                _activityIndicator?.HideActivityIndicator();
            });
        }

        /// <summary>
        /// async void because Prism calls Initialize synchronously. It runs the push prompt logic
        /// and subscribes the two tile messages from other modules.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Runs once per initialization. The method itself decides from stored settings whether
            // to register for push notifications, prompt, or do nothing.
            ShouldDisplayPushNotificationPrompt();

            // Unsubscribe first, so Initialize running again does not stack duplicate handlers.
            MessagingCenter.Unsubscribe<string>("CompanyEngagement", "SyncTiles");
            MessagingCenter.Subscribe<string>("CompanyEngagement", "SyncTiles", (arg) =>
            {
                CheckAndRefreshTiles();
            });

            MessagingCenter.Unsubscribe<string>("Customization", "InitializeTiles");
            // InitializeTiles rebuilds Tiles from scratch. Any schedule sub-tiles inserted earlier
            // are dropped, and each tile starts loading again.
            MessagingCenter.Subscribe<string>("Customization", "InitializeTiles", async (arg) => await LoadAllTilesAsync());
        }

        /// <summary>
        /// Pull-to-refresh. The fresh feature models are used only as keys: ReloadTile reloads the
        /// matching tile already in Tiles. A feature that is now shown but missing from Tiles makes
        /// the lookup in SetTileDefaults throw.
        /// </summary>
        public async void ExecuteRefreshCommand()
        {
            if (IsRefreshing) return;
            IsRefreshing = true;

            if (await _appUtil.HasValidSession())
            {
                // The feature list is rebuilt from the helper, so features turned on or off since
                // the last load change which tiles are reloaded.
                var tiles = await FeatureDataHelper.InitializeFeaturesAsync(_appUtil, _appSettings, _featureDb, _logger);

                // A pull-to-refresh reloads every shown feature one after another. IsRefreshing blocks a
                // second refresh until all of them finish.
                foreach (var featureDataModel in tiles.Where(t => t.ShowTile))
                {
                    await ReloadTile(featureDataModel, false);
                }

                IsRefreshing = false;
            }
            else
            {
                IsRefreshing = false;
                // An invalid session ends the refresh and hands control to the session-expired
                // flow instead of reloading anything.
                await _appUtil.ExpiredSession();
            }
        }

        public async Task LoadAllTilesAsync()
        {
            try
            {
                var tiles = await FeatureDataHelper.InitializeFeaturesAsync(_appUtil, _appSettings, _featureDb, _logger);

                // Only features marked ShowTile get a tile. The order is the order the helper
                // returns.
                Tiles = new ObservableCollection<FeatureDataModel>(tiles.Where(t => t.ShowTile).ToList());

                // Loads are started without awaiting, so tiles fill in as each response arrives.
                foreach (var featureDataModel in tiles.Where(t => t.ShowTile))
                {
                    // LoadTileData catches its own exceptions and marks the tile as failed, so the
                    // Tasks that are not awaited do not fail silently.
                    LoadTileData(featureDataModel);
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Starts loading one tile's data. Most cases subscribe a loader to an observable and
        /// return before data arrives, and the loader later calls the matching Load method or
        /// HandleError. Only the prerequisite calls are awaited here: schedule settings,
        /// HasAccruals and feed info.
        /// </summary>
        public async Task LoadTileData(FeatureDataModel data, bool isError = false)
        {
            try
            {
                switch (data.AppFeature)
                {
                    case AppFeature.MyTime:
                        // Until punch permissions come from the API, they are loaded first. Recent
                        // punches follow only after that.
                        if (_appUtil.PunchInformation == null || !_appUtil.PunchInformation.IsLoadedFromApiResponse)
                        {
                            // The punch permission request uses the employee GUID built from
                            // EmployeeUid and ClientId, unlike the recent-punches call, which
                            // takes the raw ids.
                            var punchesObservable = _authenticatedApimClient.CreateService<IScheduleService>()
                                .GetMobilePunchInformationObservable(
                                    EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId)
                                        .ToString());

                            // TimePermissionsLoader receives the permissions. LoadPunchPermissions
                            // then decides whether recent punches are fetched at all.
                            punchesObservable.Subscribe(new TimePermissionsLoader(this));
                        }
                        else
                        {
                            var punchesService = _authenticatedHcmClient.CreateService<ITimePunchService>();

                            // EmployeeUid.Value throws when the id is missing. That exception
                            // reaches the general catch below and marks the MyTime tile as failed.
                            punchesService.GetRecentPunches(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value).Subscribe(new TimeCardLoader(this));
                        }

                        // HasActivityTypes is set as soon as loading starts, without waiting for
                        // the reply.
                        _appUtil.HasActivityTypes = true;
                        break;
                    case AppFeature.PunchPendingSync:

                        // Load from local database.
                        LoadOfflinePunches();
                        break;
                    case AppFeature.Pay:
                        // A missing EmployeeUid is sent as a null employee id string instead of
                        // throwing.
                        var payDayObservable = _mobileAuthHcmClient.CreateService<INextPayDate>().GetNextPayDateObservable(
                            _appUtil.SelectedClient.ClientId.ToString(), _appUtil.SelectedClient.EmployeeUid.HasValue ? _appUtil.SelectedClient.EmployeeUid.Value.ToString() : null);
                        payDayObservable.Subscribe(new NextPayDateLoader(this));
                        break;
                    case AppFeature.WalletAccessEarnedWages:
                        // The two wallet cases build the same request from the signed-in user and
                        // the selected client. They differ only in UserType and in the loader that
                        // receives the reply.
                        QuaviVoRequestModel accessEarnedquaviVoRequestModel = new QuaviVoRequestModel
                        {
                            ZallariaUserId = _appUtil.UserInfo.UserId,
                            UniqueUserId = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId).ToString(),
                            FirstName = _appUtil.UserInfo.FirstName,
                            LastName = _appUtil.UserInfo.LastName,
                            Email = _appUtil.UserInfo.EmailAddress,
                            EmployerID = _appUtil.SelectedClient.ClientId,
                            UserType = new UserType { ID = 2, Type = "AccessEarnedUser" }
                        };

                        var quaviVoService = _mobileAuthHcmClient.CreateService<INextPayDate>();
                        var quaviVoObservable = quaviVoService.GetQuaviVoInformation(accessEarnedquaviVoRequestModel);

                        // The loader receives the logger and wallet helper as well as this view
                        // model, so it can report errors and use wallet logic when the reply
                        // arrives.
                        QuaviVoLoader accessEarnedloader = new QuaviVoLoader(this, _logger, _walletHelper);
                        quaviVoObservable.Subscribe(accessEarnedloader);
                        break;

                    case AppFeature.WalletPayCard:
                        QuaviVoRequestModel payCardUserquaviVoRequestModel = new QuaviVoRequestModel
                        {
                            ZallariaUserId = _appUtil.UserInfo.UserId,
                            UniqueUserId = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId).ToString(),
                            FirstName = _appUtil.UserInfo.FirstName,
                            LastName = _appUtil.UserInfo.LastName,
                            Email = _appUtil.UserInfo.EmailAddress,
                            EmployerID = _appUtil.SelectedClient.ClientId,
                            UserType = new UserType { ID = 1, Type = "PayCardWalletUser" }
                        };
                        var paycardService = _mobileAuthHcmClient.CreateService<INextPayDate>();
                        var paycardObservable = paycardService.GetQuaviVoInformation(payCardUserquaviVoRequestModel);

                        PayCardLoader payCardLoader = new PayCardLoader(this, _logger, _walletHelper);
                        paycardObservable.Subscribe(payCardLoader);
                        break;
                    case AppFeature.ATS:
                        // The ATS counts are looked up by client id and the signed-in user's email
                        // address.
                        _mobileAuthHcmClient.CreateService<IATSService>().GetATSCounts(_appUtil.SelectedClient.ClientId, _appUtil.UserInfo.EmailAddress)
                            .Subscribe(new ATSLoader(this));
                        break;
                    case AppFeature.Recognition:

                        // The "s" format gives a sortable yyyy-MM-ddTHH:mm:ss string of the stored
                        // last-view time. The query counts recognitions received after it.
                        var newRecognitionsString = _appSettings.RecognitionsLastViewTime.ToString("s");
                        // The GraphQL call returns a Task. ToObservable turns it into an
                        // observable, so the same loader pattern as the other tiles applies.
                        _talentApiClient.SendQueryAsync<RecognitionsSinceLastLoginType>(Modules.Recognition.Services.Queries.RecognitionOverviewQueries.RecognitionsSinceLastLogin(newRecognitionsString)).ToObservable().Subscribe(new RecognitionsLoader(this));
                        break;
                    case AppFeature.TasksAndNotifications:
                        var tasksObservable = _mobileAuthHcmClient.CreateService<ITasksAndNotifications>()
                            .GetEmployeeTasks(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, 1);
                        tasksObservable.Subscribe(new TasksLoader(this));
                        break;
                    case AppFeature.Schedule:

                        var urischeme = Device.RuntimePlatform == "iOS" ? "ximbleios://" : "com.ximble.android";

                        // Non-scheduling users skip both fetches and go straight to the calendar
                        // path further down.
                        if (_appUtil.AuthorizedAccess.HasZallariaScheduling || _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin)
                        {
                            // Scheduling users need their user settings and feature flags before
                            // the decisions below. Each is fetched once and then cached in
                            // _appUtil.
                            if (_appUtil.UserSettings == null || !_appUtil.UserSettings.IsLoaded)
                            {
                                // Retrieve user settings from ximble backend
                                // .. mark if does not exists in ximble...
                                // .. mark if exists in ximble and has data
                                await GetUserSettings();
                            }

                            if (_appUtil.FeatureFlagDictionary == null)
                            {
                                // .. retrieve feature flags
                                await GetFeatureFlags();
                            }
                        }

                        // True when the user has scheduling access and the loaded settings say the
                        // user exists in the scheduling system.
                        bool UserDoesNotExistInXimble = (_appUtil.AuthorizedAccess.HasZallariaScheduling && _appUtil.UserSettings != null && !_appUtil.UserSettings.NotExistInXimble);
                        bool SchedulingAdmin = (_appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin && _appUtil.UserSettings != null && !_appUtil.UserSettings.NotExistInXimble);

                        // Scheduling users the settings say exist in the scheduling system take
                        // this path. Everyone else goes on to the error check or the HCM calendar.
                        if (UserDoesNotExistInXimble || SchedulingAdmin)
                        {
                            if (_appUtil.UserSettings != null && _appUtil.UserSettings.IsLoaded == true)
                            {
                                // Whether the app is installed decides if the tile offers to open
                                // it or to download it.
                                var appInstalled = await _appHandler.IsAppInstalled(urischeme);

                                bool canAddEditSchedule = _appUtil.UserSettings.Permissions.Contains("SchedulingAddEdit");
                                bool canPublishSchedule = _appUtil.UserSettings.Permissions.Contains("SchedulingPublish");
                                bool employeesCanSupervise = _appUtil.UserSettings.Permissions.Contains("EmployeesCanSupervise");
                                bool hasSupervisedEmployees = _appUtil.UserSettings.NumberOfSupervisedEmployees > 0;

                                // The single | on bools evaluates every operand and gives the same
                                // result as ||. Example: a user with only the publish permission
                                // can manage the schedule.
                                bool canManageSchedule = SchedulingAdmin | canAddEditSchedule | canPublishSchedule;
                                // The | operator binds tighter than &&, so this reads as:
                                // Certified plan AND (scheduling admin OR may supervise
                                // employees).
                                bool canManageRequests = _appUtil.UserSettings.PerformPlan == PerformPlan.Certified && SchedulingAdmin | employeesCanSupervise;

                                // The Schedule tile is marked done here, before the next-shift
                                // reply arrives. LoadNextShiftData later fills in the shift
                                // details.
                                LoadZallariaSchedulingTile(appInstalled);


                                // Populate NextShiftsTile in Schedule Tile
                                string startAt = DateTime.Now.AddMinutes(-15).ToString("yyyy-MM-ddTHH:mm:ss", _culture); // 15-minute deadline.
                                string endAt = DateTime.Today.AddDays(7).ToString("yyyy-MM-ddTHH:mm:ss", _culture); // The local date ending time

                                // The window runs from 15 minutes ago to midnight seven days from
                                // today, the same range OnNavigatedTo uses for its reload.
                                _authenticatedApimClient.CreateService<INextShiftsData>().GetNextShiftsData(_appUtil.SelectedClient.ClientId, startAt, endAt).Subscribe(new NextShiftsDataLoader(this));

                                // The Manage Schedule tiles are inserted into Tiles, not rebuilt,
                                // so this return stops a reload of the Schedule tile from adding
                                // them a second time. The next-shift request above still runs on
                                // every reload.
                                if (Tiles.Any(x => x.AppFeature == AppFeature.ManageSchedule || Tiles.Any(c => c.AppFeature == AppFeature.ManageScheduleRequestsCount)))
                                {
                                    // early exit, everything is good.
                                    return;
                                }

                                // The open-shift sub-tile comes with the Manage Schedule tile only
                                // for users who can manage the schedule. Example: a supervisor
                                // without add/edit or publish rights who is not an admin gets
                                // neither tile here.
                                if (canManageSchedule)
                                {
                                    await LoadManageScheduleTile(true);
                                }
                                else if (!canAddEditSchedule && !employeesCanSupervise)
                                {
                                    // Users who can neither add/edit schedules nor supervise get
                                    // only the Manage Schedule header tile, without the open-shift
                                    // sub-tile.
                                    await LoadManageScheduleTile(false);
                                }

                                // Request tiles need a Certified plan plus admin or supervise
                                // rights, and at least one supervised employee.
                                if (canManageRequests && hasSupervisedEmployees)
                                {
                                    await LoadManageScheduleRequestTiles();
                                }

                                // The scheduling path is complete, so the calendar request below
                                // must not also run for this user.
                                return;
                            }

                            // Else error, user data did not load. let's show an error tile.
                        }

                        // Scheduling users whose settings failed to load get an error tile instead
                        // of the calendar.
                        if (_appUtil.AuthorizedAccess.HasZallariaScheduling || _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin)
                        {
                            // This is reached when settings are missing or failed to load. A 404
                            // counts as loaded, and the user is treated as not in the scheduling
                            // system.
                            if (_appUtil.UserSettings == null || _appUtil.UserSettings.IsLoaded == false)
                            {
                                var errorTile = Tiles.FirstOrDefault(x => x.AppFeature == AppFeature.Schedule);
                                errorTile.IsError = true;
                                errorTile.ErrorMessage = TextHelper.GetText("FailedToLoadSchedule");
                                return;
                            }
                        }

                        // Proceed loading Unsupported Schedule tile
                        // Load Work Schedule Calendar

                        var calendarObservable = _mobileAuthHcmClient.CreateService<ICalendarService>()
                            .GetUserCalendarEventsObservable(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value);
                        // This calendar path serves non-scheduling users and scheduling users who
                        // are not in the scheduling system. LoadCalendar picks the next shift from
                        // the events.
                        calendarObservable.Subscribe(new CalendarLoader(this));
                        break;
                    case AppFeature.CompanyNews:
                        var newsObservable = _mobileAuthHcmClient.CreateService<ICompanyNews>().GetCompanyNewsArticles(_appUtil.SelectedClient.ClientId, 6);
                        newsObservable.Subscribe(new CompanyNewsLoader(this));
                        break;
                    case AppFeature.TORBalances:
                        // GetHasAccruals ends in LoadHasAccrualsData, which starts the balances
                        // request from whichever API applies to this client.
                        await GetHasAccruals();
                        break;
                    case AppFeature.ManageTimeCardApprovals:

                        // Time card approvals are requested for the whole client. The loader's
                        // data is later cached in _appUtil so the tile can be rebuilt from app
                        // data.
                        var manageTimeCardApprovalsObservable = _mobileAuthHcmClient.CreateService<IManageEmployeeService>()
                            .GetTimeCardApprovals(_appUtil.SelectedClient.ClientId);

                        manageTimeCardApprovalsObservable.Subscribe(new ManageTimeCardApprovalsLoader(this));

                        // As in the MyTime case, HasActivityTypes is set when loading starts, not
                        // when the reply arrives.
                        _appUtil.HasActivityTypes = true;
                        break;
                    case AppFeature.ManageTimeOff:
                        // Awaited so that _appUtil.HasAccruals is known before the request
                        // endpoint is chosen below. If TORBalances already started the check, this
                        // waits for that same request.
                        await GetHasAccruals();

                        // Accrual clients read manager requests from the accrual API. Other
                        // clients use the older endpoint.
                        if (_appUtil.HasAccruals)
                        {
                            // The accrual API takes a request object that carries only the client
                            // id.
                            var manageTimeOff = new GetTimeOffRequestObject(_appUtil.SelectedClient.ClientId);

                            _timeOffAuthApi.GetTimeOffRequestsForManagerObervable(manageTimeOff).Subscribe(new ManagerTimeOffLoader(this));
                            break;
                        }

                        var manageTimeOffObservable = _mobileAuthHcmClient.CreateService<ITimeOff>().GetManagerTimeOffRequests(_appUtil.SelectedClient.ClientId);
                        manageTimeOffObservable.Subscribe(new ManageTimeOffLoader(this));
                        break;
                    case AppFeature.ManageAutoRuns:
                        // Next auto runs come from the APIM client. LoadNextAutoRunData later
                        // counts them by status.
                        var nextAutoRunService = _authenticatedApimClient.CreateService<INextAutoRun>();
                        var nextAutoRunObservable = nextAutoRunService.GetNextAutoRunsObservable(_appUtil.SelectedClient.ClientId);
                        nextAutoRunObservable.Subscribe(new NextAutoRunLoader(this));
                        break;
                    case AppFeature.TimeSheet:
                        // The time sheet summary is requested for today's date as an en-US date
                        // string, which makes it the current pay period.
                        var timeSheetObservable = _mobileAuthHcmClient.CreateService<ITimeSheet>()
                            .GetEmployeeTimeSheetSummaryObservable(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, DateTimeHelper.Get_enUS_DateString(DateTime.Now));

                        timeSheetObservable.Subscribe(new TimeSheetLoader(this));
                        break;
                    case AppFeature.CompanyEngagement:

                        // Feed info is fetched once and cached. When it is still missing after the
                        // fetch, the tile is shown in its error state.
                        if (_appUtil.FeedData == null)
                        {
                            await GetFeedInfo();
                        }

                        // Feed posts are requested only after FeedData is present, because the
                        // call needs its FeedId.
                        if (_appUtil.FeedData != null)
                        {
                            var companyEngagementObservable = _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                                .GetFeeds(_appUtil.SelectedClient.ClientId, _appUtil.FeedData.FeedId, 1, 10, true);

                            companyEngagementObservable.Subscribe(new CompanyEngagementLoader(this));
                        }
                        else
                        {
                            // The client id is logged with the event so a missing feed can be
                            // traced to a client.
                            _logger.TrackEvent("Error retrieving FeedInfo", new Dictionary<string, string> { { "feedClientId", $"{_appUtil.SelectedClient.ClientId}" } });
                            HandleError(AppFeature.CompanyEngagement);
                        }
                        break;
                }
            }
            catch (NullReferenceException e)
            {
                // A null tile model is logged with session state, because no tile can be marked as
                // failed.
                if(data == null)
                {
                    _logger.ReportError($"FeatureDataModel is NULL! Valid session: {_appUtil.IsValidSession.ToString()}, IsError state: {isError.ToString()}{e.Message}");
                }
                else
                {
                    // A null reference while loading a known tile is reported and the tile is put
                    // into its error state, so the user can tap to retry.
                    _logger.ReportException(e);
                    HandleError(data.AppFeature, e);
                }
            }
            catch (Exception e)
            {
                // Any other exception is tracked as an event, reported in full, and turned into an
                // error tile through HandleError.
                _logger.TrackEvent("Tile loading exception");
                _logger.ReportException(e);
                HandleError(data.AppFeature, e);
            }
        }

        /// <summary>
        /// Rebuilds a tile from results already cached in _appUtil, with no network call. Only
        /// ManageAutoRuns, CompanyEngagement, ManageTimeCardApprovals and ManageTimeOff are
        /// handled.
        /// </summary>
        public void LoadTileFromAppData(FeatureDataModel data)
        {
            try
            {
                switch (data.AppFeature)
                {
                    case AppFeature.ManageAutoRuns:
                        // A missing cached list is replaced with an empty one, so the tile shows
                        // its "none scheduled" texts instead of failing.
                        LoadNextAutoRunData(_appUtil?.NextAutoRuns ?? new List<NextAutoRun>());
                        break;
                    case AppFeature.CompanyEngagement:
                        {
                            // Casting to object makes the null check a plain reference comparison,
                            // so no == operator defined on FeedPosts is involved.
                            if ((object)_appUtil?.FeedPosts != null)
                            {
                                /* Errors can still return a default FeedPosts with null list of Posts */
                                if (_appUtil?.FeedPosts.Posts != null)
                                {
                                    LoadCompanyEngagementData(_appUtil.FeedPosts ?? new FeedPosts());
                                }
                            }
                        }
                        break;
                    case AppFeature.ManageTimeCardApprovals:
                        // A null cache becomes an empty review model.
                        // LoadManageTimeCardApprovalsData then iterates its
                        // EmployeePayPeriodReviews.
                        LoadManageTimeCardApprovalsData(_appUtil?.ManageTimeCardApprovals ?? new PayPeriodReviewModel());
                        break;
                    case AppFeature.ManageTimeOff:
                        LoadManageTimeOffData(_appUtil?.ManageTimeOffRequests ?? new List<ManageTimeOffRequest>());
                        break;
                }
            }
            catch (Exception e)
            {
                _logger.TrackEvent("Tile loading exception from app data");
                _logger.ReportException(e);
                HandleError(data.AppFeature, e);
            }
        }

        /// <summary>
        /// Puts one tile into the error state and clears its punch text and action link.
        /// Feature-specific parts reset page-level flags or set error text. It does nothing when
        /// Tiles is null or empty, or when no tile has the feature.
        /// </summary>
        public void HandleError(AppFeature feature, Exception error = null, QuaviVoErrorResponseModel quaviVoError = null)
        {
            if (Tiles != null && Tiles.Any())
            {
                var tile = Tiles.FirstOrDefault(t => t.AppFeature == feature);

                if (tile != null)
                {
                    tile.IsLoading = false;
                    tile.IsError = true;
                    tile.IsDone = false;

                    if (feature == AppFeature.TORBalances)
                        HasTORBalancesData = false;

                    // Clearing these stops a failed tile from still offering a punch button or
                    // action link left from an earlier successful load.
                    tile.PunchButtonText = null;
                    tile.ActionLink1 = null;

                    if (feature == AppFeature.Schedule)
                        IsNextShiftDetailsEmpty = false;

                    if (feature == AppFeature.MyTime)
                    {
                        tile.HasAddPayItemVisible = false;
                        // The cached permissions are replaced with an empty PunchInformation, so
                        // permissions from before the error are not reused.
                        _appUtil.PunchInformation = new PunchInformation();
                    }

                    // A wallet error with an API message gets a custom message and disables retry.
                    // That flag also stops GoToFeature from opening the wallet.
                    if (feature == AppFeature.WalletAccessEarnedWages && quaviVoError != null && !string.IsNullOrEmpty(quaviVoError.ApiErrorString))
                    {
                        _appUtil.HasEarnedWageAccessApiError = true;
                        tile.ErrorMessage = _walletHelper.GetCustomWalletError(feature, quaviVoError);
                        tile.IsRetryAllowed = false;
                    }

                    if (feature == AppFeature.WalletPayCard && quaviVoError != null && !string.IsNullOrEmpty(quaviVoError.ApiErrorString))
                    {
                        _appUtil.HasPaycardApiError = true;
                        tile.ErrorMessage = _walletHelper.GetCustomWalletError(feature, quaviVoError);
                        tile.IsRetryAllowed = false;
                    }
                    
                    // Schedule errors always get the generic failed text and stay retryable. This
                    // includes the case where LoadTileData set a more specific message before
                    // calling here.
                    if (feature == AppFeature.Schedule)
                    {
                        tile.ErrorMessage = TextHelper.GetText("FailedToLoad");
                        tile.IsRetryAllowed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Resets a tile to loading before a reload. The tile is found in Tiles by AppFeature, so
        /// the argument can be any model with the same feature, such as an entry of
        /// _appUtil.Features. First throws if the feature is missing from Tiles or
        /// _appUtil.Features.
        /// </summary>
        private FeatureDataModel SetTileDefaults(FeatureDataModel data)
        {
            var tile = Tiles.First(t => t.AppFeature == data.AppFeature);
            tile.IsLoading = true;
            tile.IsError = false;
            tile.IsDone = false;
            tile.ShowPunchWidget = false;
            tile.ShowScheduleWidget = false;
            tile.HasAddPayItemVisible = false;
            tile.ShouldRefreshTile = false;
            // The refresh flags are cleared both on the tile and in the shared feature list, so
            // CheckAndRefreshTiles does not reload the same tile again on the next navigation.
            _appUtil.Features.First(f => f.AppFeature == data.AppFeature).ShouldRefreshTile = false;
            tile.ShouldRefreshTileFromAppData = false;
            _appUtil.Features.First(f => f.AppFeature == data.AppFeature).ShouldRefreshTileFromAppData = false;

            // Both time off tiles share the HasAccruals answer. Reloading either one clears the
            // flag so GetHasAccruals asks the server again.
            if (data.AppFeature == AppFeature.TORBalances || data.AppFeature == AppFeature.ManageTimeOff)
            {
                _appUtil.HasAccrualsLoaded = false;
            }

            return tile;
        }

        /// <summary>
        /// Reloads one tile. Wallets with an earlier API error are skipped, and everything else is
        /// reset through SetTileDefaults and loaded again.
        /// </summary>
        public async Task ReloadTile(FeatureDataModel data, bool isError = false)
        {
            // After a wallet API error, retry stays blocked until a successful load clears the
            // flag in LoadQuaviVoData or LoadPayCardData.
            if (data.AppFeature == AppFeature.WalletAccessEarnedWages && _appUtil.HasEarnedWageAccessApiError)
            {
                return; // Prevent retry
            }

            if (data.AppFeature == AppFeature.WalletPayCard && _appUtil.HasPaycardApiError)
            {
                return; // Prevent retry
            }

            var tile = SetTileDefaults(data);
            // The tile from Tiles, not the caller's model, is loaded. That is the instance the
            // view is bound to.
            await LoadTileData(tile, isError);
        }

        /// <summary>
        /// Same reset as ReloadTile, but the content comes from _appUtil caches through
        /// LoadTileFromAppData instead of the network.
        /// </summary>
        public void ReloadTileFromAppData(FeatureDataModel data)
        {
            var tile = SetTileDefaults(data);
            LoadTileFromAppData(tile);
        }
        /// <summary>
        /// Bound tap handler. A tile that is still loading ignores the tap, and unlike
        /// SelectedFeatureChangedInList it never touches SelectedTile.
        /// </summary>
        public void TappedOnTile(FeatureDataModel data)
        {
            if (data.IsError)
            {
                ReloadTile(data);
                return;
            }

            if (data.IsDone || !data.ShouldLoadTileData)
            {
                GoToFeature(data);
            }
        }

        /// <summary>
        /// async void entry point for opening a feature. It logs the tap, sends an invalid session
        /// to login, and then dispatches on AppFeature.
        /// </summary>
        public async void GoToFeature(FeatureDataModel data)
        {
            // Example: a Pay tap logs "User Navigated to Pay", and a CompanyEngagement tap logs
            // "Engage - User Navigated to CompanyEngagement".
            var logStatement = $"User Navigated to {data.AppFeature}";
            if (data.AppFeature == AppFeature.CompanyEngagement)
            {
                logStatement = $"Engage - {logStatement}";

            }
            _logger.TrackEvent(logStatement);

            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            switch (data.AppFeature)
            {
                case AppFeature.Learning:
                case AppFeature.Engage:
                case AppFeature.ATS:
                    // Clearing the selection before the SSO call means the tile can be selected
                    // again when the user comes back from the browser.
                    SelectedTile = null;

                    var url = await _sSOHelper.GetSSOLink(data.AppFeature);

                    // The browser opens only when an SSO link was returned.
                    if (url != null)
                    {
                        await _browser.OpenAsync(url, BrowserLaunchMode.External);
                    }

                    break;

                case AppFeature.WalletEarnedWages:
                    // The tap lock is taken before the error check, so a blocked tap still uses
                    // the lock.
                    if (!this.AcquireTapLock()) return;

                    // A prior error on either wallet blocks navigation.
                    if (_appUtil.HasEarnedWageAccessApiError || _appUtil.HasPaycardApiError)
                    {
                        return; // Prevent navigation
                    }

                    if (!_appSettings.DidUserAcknowledgeWalletNavigation)
                    {
                        // When the employee has the access flag checked below, the acknowledgement
                        // page gets the earned-wages value. Otherwise it gets the pay card value.
                        NavigationParameters parameters = new NavigationParameters
                        {
                            {"tileClicked", _appUtil.AuthorizedAccess.HasQuaviVo ? AccessEarnedWages : ZallariaPayCard}
                        };

                        // The last two arguments open the page modally and with animation.
                        // OnNavigatedTo handles the return.
                        var navResult = await NavigationService.NavigateAsync("WalletNavigationAckView", parameters, true, true);

                        if (!navResult.Success)
                        {
                            _logger.ReportError("Error navigating to WalletNavigationAckView " + navResult.Exception?.ToString());
                        }
                    }
                    else
                    {
                        // Once the user has acknowledged the wallet notice, the wallet helper
                        // picks which wallet to launch from the user's privileges.
                        await _walletHelper.LaunchWalletByPrivilege(_navigationService);
                    }

                    break;

                case AppFeature.WalletPayCard:
                    if (!this.AcquireTapLock()) return;

                    // Same acknowledgement gate as the other wallet cases. Here the value sent
                    // back is always the pay card one.
                    if (!_appSettings.DidUserAcknowledgeWalletNavigation)
                    {
                        NavigationParameters parameters = new NavigationParameters
                        {
                            {"tileClicked", ZallariaPayCard}
                        };

                        var navResult = await NavigationService.NavigateAsync("WalletNavigationAckView", parameters, true, true);

                        if (!navResult.Success)
                        {
                            _logger.ReportError("Error navigating to WalletNavigationAckView " + navResult.Exception?.ToString());
                        }
                    }
                    else
                    {
                        await _walletHelper.LaunchPaycard(_navigationService);
                    }

                    break;

                case AppFeature.WalletAccessEarnedWages:
                    // The earned-wages tile follows the same acknowledgement gate, and launches
                    // the earned-wage wallet directly once acknowledged.
                    if (!_appSettings.DidUserAcknowledgeWalletNavigation)
                    {
                        NavigationParameters parameters = new NavigationParameters
                        {
                            {"tileClicked", AccessEarnedWages}
                        };

                        var navResult = await NavigationService.NavigateAsync("WalletNavigationAckView", parameters, true, true);
                        
                        if (!navResult.Success)
                        {
                            _logger.ReportError("Error navigating to WalletNavigationAckView " + navResult.Exception?.ToString());
                        }
                    }
                    else
                    {
                        await _walletHelper.LaunchEarnedWageAccess(_navigationService);
                    }

                    break;

                case AppFeature.TasksAndNotifications:
                    await _navigationService.NavigateAsync("TasksAndNotifications");
                    break;

                case AppFeature.Schedule:
                case AppFeature.Chat:
                case AppFeature.CompanyEngagement:

                    // Tab-based features clear the selection before switching tabs, so the tile
                    // stays selectable.
                    SelectedTile = null;

                    if (data.AppFeature == AppFeature.CompanyEngagement)
                    {
                        // Clearing the stored filters opens the company engagement tab with no
                        // filters applied.
                        _appUtil.SelectedCompanyEnagementFilters = null;
                    }

                    await _navigationService.SelectTabAsync(Enum.GetName(typeof(AppFeature), data.AppFeature));
                    break;
                case AppFeature.ManageTimeOff:
                case AppFeature.ManageTimeCardApprovals:
                case AppFeature.ManageEmployees:
                case AppFeature.ManageTimeCards:
                case AppFeature.ManagePayroll:
                    // All manager features open the same dashboard. The feature is passed both as
                    // a parameter and through LoadedFeature.
                    var managerParams = new NavigationParameters();
                    managerParams.Add("AppFeature", data.AppFeature.ToString());
                    // The feature goes into _appUtil.LoadedFeature as well as the parameter, so
                    // ManagerDashboard can read it either way.
                    _appUtil.LoadedFeature = data.AppFeature;
                    await _navigationService.NavigateAsync("ManagerDashboard", managerParams);
                    break;
                case AppFeature.TimeSheet:
                    await _navigationService.NavigateAsync("TimeSheetSummary");
                    break;
                case AppFeature.AddGroupPunch:
                    await _navigationService.NavigateAsync("AddGroupPunch");
                    break;
                case AppFeature.PunchPendingSync:
                    // PunchSyncStatus is true while a sync is in flight, so a second tap does not
                    // post the same punches again.
                    if (!_appUtil.PunchSyncStatus)
                    {
                        await SyncOfflinePunches();
                    }
                    break;
                case AppFeature.Pay:
                    SelectedTile = null;
                    // Full Access Employee
                    if (!_appUtil.AuthorizedAccess.IsTerminatedEmployee && !_appUtil.AuthorizedAccess.HasPayDocumentsOnly)
                    {
                        // Pay and the limited paystub view log any navigation failure with the
                        // exception message.
                        var paymentNavService = await _navigationService.NavigateAsync("Pay");

                        if (!paymentNavService.Success)
                        {
                            _logger.ReportError("Error navigationg to PayView: " + paymentNavService.Exception.Message);
                        }
                    }
                    else // Limited Access Employee
                    {
                        var limitedAccessPaystubDocumentsViewService = await _navigationService.NavigateAsync("LimitedAccessPaystubDocumentsView");

                        if (!limitedAccessPaystubDocumentsViewService.Success)
                        {
                            _logger.ReportError("Error navigationg to LimitedAccessPaystubDocumentsView: " + limitedAccessPaystubDocumentsViewService.Exception.Message);
                        }
                    }
                    break;
                case AppFeature.OpenShifts:
                    // The parameter key is the feature name, "OpenShifts", with the value true.
                    var openShiftsNav = new NavigationParameters();
                    // Open shifts open the Manage Schedule page with the OpenShifts flag set.
                    openShiftsNav.Add(data.AppFeature.ToString(), true);
                    await _navigationService.NavigateAsync(AppFeature.ManageSchedule.ToString(), openShiftsNav);
                    break;
                case AppFeature.ManageScheduleRequestsCount:
                    var requestsNav = new NavigationParameters();
                    // Description holds the widget path chosen in GetSubTileModel or
                    // LoadManageScheduleRequestTiles.
                    requestsNav.Add("WidgetPath", data.Description);
                    await _navigationService.NavigateAsync("ManageRequestsView", requestsNav);
                    break;
                default:
                    // Any other feature navigates to a page registered under the same name as its
                    // enum value.
                    await _navigationService.NavigateAsync(Enum.GetName(typeof(AppFeature), data.AppFeature));
                    break;
            }
        }

        /// <summary>
        /// Fills the Pay tile and triggers any pending Pay deep link. The dates use the thread's
        /// default UI culture; when none is set, the null provider falls back to the current
        /// culture.
        /// </summary>
        public void LoadNextPayDate(NextPayDate nextPayDate)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.Pay);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;
            // The first row is always the "next payday" label. The second row holds the date or
            // the "none scheduled" text.
            tile.DataRow1 = TextHelper.GetText("NextPayday");

            // A null pay date means none is scheduled.
            if (nextPayDate != null)
            {
                tile.DataRow2 = nextPayDate.CheckDate.ToString("dddd, MMM dd, yyyy", CultureInfo.DefaultThreadCurrentUICulture);
                // A shorter form without the year is cached for other pages. It is not cleared
                // when the pay date comes back null.
                _appUtil.NextPayDate = nextPayDate.CheckDate.ToString("dddd, MMM dd", CultureInfo.DefaultThreadCurrentUICulture);
            }
            else
            {
                tile.DataRow2 = TextHelper.GetText("NoPaydayScheduledYet");
            }

            tile.IsdataRow2Bold = true;

            // Each loader calls DeepLinkToFeature once its data is in, so a pending notification
            // opens only after the tile has data.
            DeepLinkToFeature(AppFeature.Pay);
        }

        /// <summary>
        /// Fills the earned-wages tile from the wallet reply. A null reply changes nothing, so the
        /// tile keeps whatever state it had.
        /// </summary>
        public void LoadQuaviVoData(QuaviVoResponseModel data)
        {
            try
            {
                if (data != null)
                {
                    var tile = Tiles.First(t => t.AppFeature == AppFeature.WalletAccessEarnedWages);

                    // The user data is cached for the wallet launch, and the retry block from any
                    // earlier error is lifted.
                    _appUtil.AccessEarnedUserData = data;
                    // The time is stored with the data so the wallet link's age can be measured
                    // from when it was made.
                    _appUtil.EWALinkGeneratedTime = DateTime.UtcNow;
                    _appUtil.HasEarnedWageAccessApiError = false;

                    // "#,0.##" adds thousands separators and at most two decimals. Example: 1234.5
                    // becomes "$ 1,234.5 available".
                    tile.SubTileDataRow1 = string.Format("$ {0:#,0.##} available", data.Balance);
                    tile.IsLoading = false;
                    tile.IsError = false;
                    tile.IsDone = true;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Fills the pay card tile. A reply without PayCardWalletStatus is treated as an error, and
        /// its data is still cached before the check.
        /// </summary>
        public void LoadPayCardData(QuaviVoResponseModel data)
        {
            try
            {
                if (data != null)
                {
                    var tile = Tiles.First(t => t.AppFeature == AppFeature.WalletPayCard);

                    _appUtil.PayCardWalletUserData = data;
                    _appUtil.PaycardLinkGeneratedTime = DateTime.UtcNow;
                    _appUtil.HasPaycardApiError = false;

                    // The title is set only when a status exists. Error tiles keep their previous
                    // title.
                    if (data.PayCardWalletStatus != null)
                    {
                        tile.Title = TextHelper.GetText("PayCard");

                        // The registration state is stored only for enrolled cards. Any other
                        // status shows the apply text.
                        if (data.PayCardWalletStatus == "Enrolled")
                        {
                            _appSettings.PayCardRegistrationState = data.PayCardWalletStatus;
                            // Example: a balance of 2500 shows "Balance: $ 2,500", and 12.345
                            // shows "Balance: $ 12.35".
                            tile.SubTileDataRow1 = string.Format("Balance: $ {0:#,0.##}", data.PayCardWalletBalance);
                        }
                        else
                        {
                            tile.SubTileDataRow1 = TextHelper.GetText("ApplyForZallariaPayCard");
                        }
                    }
                    else
                    {
                        HandleError(AppFeature.WalletPayCard, new Exception("PayCardWalletStatus is returned as null from the API"));
                        return;
                    }

                    tile.IsLoading = false;
                    tile.IsError = false;
                    tile.IsDone = true;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Fills the tasks tile and the header badge from the same list.
        /// </summary>
        public void LoadTasksAndNotifications(List<EmployeeTask> employeeTasks)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.TasksAndNotifications);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            // Examples: null or 0 tasks show the "no pending tasks" text, 1 shows the singular
            // text, and 3 shows "3" followed by the plural text.
            tile.DataRow1 = employeeTasks?.Count > 1
                ? $"{employeeTasks?.Count} {TextHelper.GetText("Tasks")}"
                : employeeTasks?.Count == 1 ? TextHelper.GetText("Task") : TextHelper.GetText("NoPendingTasks");

            // A null list is cached as an empty collection, so later readers of EmployeeTasks
            // never get null.
            _appUtil.EmployeeTasks = new ObservableCollection<EmployeeTask>(employeeTasks ?? new List<EmployeeTask>());

            if (_appUtil.EmployeeTasks != null && _appUtil.EmployeeTasks.Count > 0)
            {
                // The badge is capped at "99+". Example: 150 tasks show "99+", 7 show "7".
                PendingTasksCount = _appUtil.EmployeeTasks.Count > 0 ? (_appUtil.EmployeeTasks.Count > 99 ? "99+" : _appUtil.EmployeeTasks.Count.ToString()) : string.Empty;
                HasPendingTasks = true;
            }
            else
            {
                // With no tasks the badge is hidden. PendingTasksCount keeps its last text but is
                // not shown.
                HasPendingTasks = false;
            }
        }

        /// <summary>
        /// Fills the news tile and caches the articles, then triggers any pending CompanyNews deep
        /// link.
        /// </summary>
        public void LoadCompanyNewsArticles(List<Article> articles)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.CompanyNews);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            // The plural resource is a format string that takes the count, so 4 articles are
            // formatted into it. One article and none use fixed texts.
            tile.DataRow1 = articles?.Count > 1
                ? string.Format(TextHelper.GetText("Articles"), articles?.Count)
                : articles?.Count == 1 ? TextHelper.GetText("Article") : TextHelper.GetText("NoArticles");

            _appUtil.Articles = new ObservableCollection<Article>(articles ?? new List<Article>());

            DeepLinkToFeature(AppFeature.CompanyNews);
        }

        /// <summary>
        /// Fills the Schedule tile from HCM calendar events. It keeps the shifts in
        /// _appUtil.MySchedule and picks the first shift in the allowed window as the next shift.
        /// </summary>
        public void LoadCalendar(List<UserCalendarEventModel> events)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.Schedule);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;
            // The widget is shown even when no next shift is found. IsNextShiftDetailsEmpty then
            // tells the view to show the empty state.
            tile.ShowScheduleWidget = true;

            // Only calendar events of type "Shift" are kept for the schedule.
            var shifts = (events ?? new List<UserCalendarEventModel>()).Where(e => e.EventType == "Shift").ToList();

            if (events != null && shifts.Any())
            {
                _appUtil.MySchedule = shifts.ToList();
            }
            else
            {
                _appUtil.MySchedule = new List<UserCalendarEventModel>();
            }

            var now = DateTime.Now;
            UserCalendarEventModel nextShift = null;

            foreach (var shift in shifts)
            {
                var minutesDiff = (shift.StartTime - now).TotalMinutes;

                // This takes the first shift, in list order, that began no more than
                // ongoingShiftsAllowedDiff (15) minutes ago and starts before midnight seven days
                // from today. A shift that began 10 minutes ago still qualifies and is shown as
                // ongoing.
                if (minutesDiff > -ongoingShiftsAllowedDiff && shift.StartTime < DateTime.Today.AddDays(7))
                {
                    nextShift = shift;
                    break;
                }
            }

            // Set before the details are built. When no shift qualifies, the tile keeps any
            // NextShiftDetails from an earlier load.
            IsNextShiftDetailsEmpty = nextShift == null;

            if (nextShift != null)
            {
                // TotalWorkHours is rounded to two places. Example: 7.3333 hours shows as "7.33h"
                // after the event data text.
                tile.NextShiftDetails = new NextShiftDetails
                {
                    ShiftInterval = GetShiftInterval(nextShift.StartTime),
                    ShiftDayName = nextShift.ListDateDayName.ToUpper(),
                    ShiftDate = nextShift.ListDateDayNumber.ToString(),
                    ShiftDuration = $"{nextShift.EventData} • {Math.Round(nextShift.TotalWorkHours, 2)}h",
                    ShiftColor = ResourceHelper.GetColor("Orange400"),
                    Title = nextShift.EventTitle,
                    LocationName = nextShift.EventDescription,
                    ActivityTypeName = nextShift.ActivityType
                };

                tile.HasNextShiftDetails = true;
            }
        }

        /// <summary>
        /// Fills the ATS tile from string counts. "0" is replaced by the localized "No", so "0"
        /// active jobs reads as "No" followed by the active jobs text.
        /// </summary>
        public void LoadATSData(ATSCountsModel atsCountsModel)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.ATS);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            // Counts stay strings, so a server value such as "99+" is shown as it is.
            tile.DataRow1 = (atsCountsModel.ActiveJobs == "0" ? TextHelper.GetText("No") : atsCountsModel.ActiveJobs) + " " + TextHelper.GetText("ActiveJobs");

            // When active jobs come back as "99+", only the first row is filled in.
            if (atsCountsModel.ActiveJobs != "99+")
            {
                tile.DataRow2 = (atsCountsModel.NewApplicants == "0" ? TextHelper.GetText("No") : atsCountsModel.NewApplicants) + " " + TextHelper.GetText("NewApplicants");
                tile.IsdataRow2Bold = false;
                tile.DataRow3 = (atsCountsModel.CandidatesInOfferStage == "0" ? TextHelper.GetText("No") : atsCountsModel.CandidatesInOfferStage) + " " + TextHelper.GetText("OfferStage");
            }
        }

        /// <summary>
        /// Finishes the Schedule tile for scheduling users: marks it loaded and adds the requests
        /// link for Certified users in the scheduling system. It then sets the app link text from
        /// the SSOLink flag, which needs FeatureFlagDictionary set; when it is null, LoadTileData's
        /// null-reference handler marks the tile as failed.
        /// </summary>
        public void LoadZallariaSchedulingTile(bool appInstalled)
        {
            // The tiles, settings and flags are logged through their ToString values to trace
            // which state the tile was built from.
            _logger.TrackEvent("Load Zallaria Scheduling Tile", new Dictionary<string, string>
            {
                { "Tiles", $"{Tiles}" },
                { "UserSettings", $"{_appUtil.UserSettings}" },
                { "FeatureFlagDictionary", $"{_appUtil.FeatureFlagDictionary}" }
            });

            var tile = Tiles.First(t => t.AppFeature == AppFeature.Schedule);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;
            tile.ShowScheduleWidget = true;

            if (_appUtil.AuthorizedAccess.HasZallariaScheduling || _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin)
            {
                if (_appUtil.UserSettings != null && !_appUtil.UserSettings.NotExistInXimble && _appUtil.UserSettings.PerformPlan == PerformPlan.Certified)
                {
                    tile.ScheduleRequestsActionLink = TextHelper.GetText("MyScheduleRequests");
                    tile.CustomActionLinkImage = "schedule_requests";
                }
            }

            // The scheduling app link is shown only when the SSO feature flag is on. Without the
            // app installed, the link offers the download instead.
            if (_appUtil.FeatureFlagDictionary[FeatureFlagTypes.SSOLink])
            {
                if (!appInstalled)
                {
                    tile.ZallariaSchedulingActionLink = TextHelper.GetText("ZallariaSchedulingDownload");
                    return;
                }

                tile.ZallariaSchedulingActionLink = TextHelper.GetText("ZallariaScheduling");
            }
        }

        /// <summary>
        /// Inserts the Manage Schedule header tile after Schedule, plus the open-shift sub-tile
        /// when asked. Only the open-shift count needs a network call.
        /// </summary>
        public async Task LoadManageScheduleTile(bool loadOpenShiftWidget)
        {
            _logger.TrackEvent("Load Zallaria Manage Schedule Tile", new Dictionary<string, string>
            {
                { "Tiles", $"{Tiles}" },
                { "UserSettings", $"{_appUtil.UserSettings}" },
                { "FeatureFlagDictionary", $"{_appUtil.FeatureFlagDictionary}" }
            });

            int scheduleIndex = Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.Schedule));

            // The header tile has no loader. With ShouldLoadTileData left at its default, a tap
            // goes straight to GoToFeature's default case, which navigates to "ManageSchedule".
            var manageScheduleTile = new FeatureDataModel
            {
                AppFeature = AppFeature.ManageSchedule,
                Title = TextHelper.GetText("ManageSchedule"),
                ImageName = "calendar_tile"
            };

            // The Manage Schedule tile goes directly below Schedule, and the open-shift sub-tile
            // goes below it at +2. If Schedule is absent, IndexOf returns -1 and the tiles are
            // inserted at the top.
            Tiles.Insert(scheduleIndex + 1, manageScheduleTile);

            if (!loadOpenShiftWidget)
            {
                return;
            }

            var openShiftTile = await GetOpenShiftTile();
            // The index is read before the first insert. Schedule + 1 is now the header, so + 2
            // puts the open-shift tile right under it.
            Tiles.Insert(scheduleIndex + 2, openShiftTile);
        }

        /// <summary>
        /// Builds the open-shift sub-tile, already marked done so a tap opens Manage Schedule right
        /// away. If the count throws, DataRow1 stays empty.
        /// </summary>
        private async Task<FeatureDataModel> GetOpenShiftTile()
        {
            var subTileOpenShifts = new FeatureDataModel
            {
                AppFeature = AppFeature.OpenShifts,
                Title = TextHelper.GetText("OpenShifts"),
                IsLoading = false,
                ShouldLoadTileData = true,
                IsDone = true,
                IsSubTile = true,
                TileMargin = new Thickness(16, 0, 16, 0)
            };

            try
            {
                // The week start comes from the user's WeekStartDay and today's weekday.
                // UserSettings must be loaded before this runs.
                var weekStartDate = DralaVan.Modules.Schedule.Helpers.ScheduleHelper.GetWeekStartDate(_appUtil.UserSettings.WeekStartDay, DateTime.Now.DayOfWeek);
                string startAt = weekStartDate.ToString("yyyy-MM-ddT00:00:00", _culture);
                // The range is two full weeks from the configured week start. Example: for a week
                // starting Monday the 1st, it runs from 00:00:00 on the 1st to 23:59:59 on the
                // 14th.
                string endAt = weekStartDate.AddDays(13).ToString("yyyy-MM-ddT23:59:59", _culture);

                int? openShiftsCount = await GetOpenShiftsCount(startAt, endAt);

                // A failed count request returns null and shows "no available open shifts". A
                // count of 0 from the server shows "0".
                subTileOpenShifts.DataRow1 = !openShiftsCount.HasValue
                    ? TextHelper.GetText("NoAvailableOpenShifts")
                    : $"{openShiftsCount} {TextHelper.GetText("OpenShiftsAvailable")}";
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }

            return subTileOpenShifts;
        }

        /// <summary>
        /// Adds the schedule request sub-tiles under Schedule or under the existing Manage Schedule
        /// tile. A failed count request leaves the list empty, so every sub-tile shows the "no
        /// pending request" text.
        /// </summary>
        private async Task LoadManageScheduleRequestTiles()
        {
            try
            {
                var response = await _authenticatedApimClient.CreateService<IScheduleService>().GetRequestsCount();
                var requestCounts = new List<RequestCountModel>();
                // Read from UserSettings before any insert. It decides at the end whether an
                // open-shift tile is still needed.
                bool canAddEditSchedule = _appUtil.UserSettings.Permissions.Contains("SchedulingAddEdit");

                if (response.IsSuccessStatusCode)
                {
                    requestCounts = await ServiceHelper<List<RequestCountModel>>.ReadResponse(response);
                }

                int scheduleIndex = Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.Schedule));
                // Captured before any insert and only compared with -1. It says whether
                // LoadManageScheduleTile already added an open-shift tile.
                int openShiftsIndex = Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.OpenShifts));

                // Without a Schedule tile there is no anchor for the request tiles, so nothing is
                // inserted.
                if (scheduleIndex == -1)
                {
                    return;
                }

                int manageScheduleIndex = Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.ManageSchedule));
                // Example without Manage Schedule, Schedule at 0: a header goes in at 1, tileIndex
                // becomes 2, and pick-up goes in at 2, trade at 3. Example with Manage Schedule at
                // 1: scheduleIndex becomes 1, pick-up goes in at 2, and an existing open-shift
                // tile moves down behind them.
                int tileIndex = 1;

                if (manageScheduleIndex == -1)
                {
                    var scheduleRequestsTile = new FeatureDataModel
                    {
                        AppFeature = AppFeature.ManageScheduleRequestsCount,
                        Title = TextHelper.GetText("ScheduleRequests"),
                        ImageName = "calendar_tile",
                        Description = "ManageScheduleRequests"
                    };

                    Tiles.Insert(scheduleIndex + 1, scheduleRequestsTile);
                    tileIndex = 2;
                }
                else
                {
                    // The existing Manage Schedule tile gets the requests link. Its Description is
                    // the widget path that GoToFeature passes to ManageRequestsView.
                    Tiles[manageScheduleIndex].ScheduleRequestsActionLink = TextHelper.GetText("ScheduleRequests");
                    Tiles[manageScheduleIndex].CustomActionLinkImage = "calendar_tile";
                    Tiles[manageScheduleIndex].Description = "ManageScheduleRequests";
                    // When the Manage Schedule tile already exists, the base index moves past it,
                    // so request sub-tiles go after Manage Schedule instead of between it and
                    // Schedule. tileIndex stays 1 in this case; in the other branch it becomes 2
                    // because a new header tile was just inserted at scheduleIndex + 1.
                    scheduleIndex += 1;
                }

                FeatureDataModel tradeRequestsTile = null;
                FeatureDataModel coverRequestsTile = null;
                FeatureDataModel dropRequestsTile = null;

                // A pick-up sub-tile is always built. Trade, cover and drop tiles depend on the
                // company settings checked below.
                var pickUpRequestsTile = GetSubTileModel(requestCounts, "PickUpOpenShiftRequestsCount", "ShiftPickUpRequests");

                if (_appUtil.UserSettings.EmployeesCanTradeShifts)
                {
                    tradeRequestsTile = GetSubTileModel(requestCounts, "TradeRequestsCount", "ShiftTradeRequests");
                }

                if (_appUtil.UserSettings.EmployeesCanCoverShifts)
                {
                    coverRequestsTile = GetSubTileModel(requestCounts, "CoverRequestsCount", "ShiftCoverRequests");
                }

                if (_appUtil.UserSettings.EmployeeCanDropShifts)
                {
                    dropRequestsTile = GetSubTileModel(requestCounts, "DropRequestsCount", "ShiftDropRequests");
                }

                if (pickUpRequestsTile != null)
                {
                    // tileIndex is incremented after each insert, so sub-tiles keep the order
                    // pick-up, trade, cover, drop, and any open-shift tile goes last.
                    Tiles.Insert(scheduleIndex + tileIndex++, pickUpRequestsTile);
                }

                if (tradeRequestsTile != null)
                {
                    Tiles.Insert(scheduleIndex + tileIndex++, tradeRequestsTile);
                }

                if (coverRequestsTile != null)
                {
                    Tiles.Insert(scheduleIndex + tileIndex++, coverRequestsTile);
                }

                if (dropRequestsTile != null)
                {
                    Tiles.Insert(scheduleIndex + tileIndex++, dropRequestsTile);
                }

                // The open-shift sub-tile is added here only if LoadManageScheduleTile did not
                // already add one and the user can add or edit schedules.
                if (openShiftsIndex == -1 && canAddEditSchedule)
                {
                    var openShiftTile = await GetOpenShiftTile();
                    // tileIndex already points past the last request tile, so the open-shift tile
                    // is placed after all of them.
                    Tiles.Insert(scheduleIndex + tileIndex, openShiftTile);
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Builds one request sub-tile for a count property. The RequestCountModel indexer reads
        /// the property by name and the value is cast to int.
        /// </summary>
        private FeatureDataModel GetSubTileModel(List<RequestCountModel> requestCountModels, string propName, string langResKey)
        {
            // GroupBy(x => 1) puts every row with a non-zero count into one group, so one pass
            // gives both the number of employees and the sum of their requests. Example: rows with
            // counts 2, 0 and 3 give 5 requests from 2 employees. If every row is zero or the list
            // is empty, there is no group, FirstOrDefault returns null and the tile shows the "no
            // pending request" text.
            var requestTotals = requestCountModels
                .Where(rcm => (int)rcm[propName] != 0)
                .GroupBy(x => 1)
                .Select(o => new
                {
                    TotalEmployees = o.Count(),
                    TotalRequests = o.Sum(t => (int)t[propName])
                })
                .ToList()
                .FirstOrDefault();

            // The key is used only when totals exist. Example: 5 requests from 2 employees read
            // "5", the pending-from text, "2", and the plural employees text.
            string employeesKey = requestTotals == null ? "" : requestTotals.TotalEmployees == 1 ? "Employee" : "Employees";
            string dataRow1 = requestTotals == null
                ? TextHelper.GetText("NoPendingRequest")
                : $"{requestTotals.TotalRequests} {TextHelper.GetText("PendingFrom")} {requestTotals.TotalEmployees} {TextHelper.GetText(employeesKey)}";

            // Description holds the widget path from RequestCountModel.GetRequestByPropName, which
            // GoToFeature forwards as "WidgetPath" when the sub-tile is tapped.
            return new FeatureDataModel
            {
                AppFeature = AppFeature.ManageScheduleRequestsCount,
                Title = TextHelper.GetText(langResKey),
                Description = RequestCountModel.GetRequestByPropName(propName),
                IsLoading = false,
                IsDone = true,
                ShouldLoadTileData = true,
                IsSubTile = true,
                TileMargin = new Thickness(16, 0, 16, 0),
                DataRow1 = dataRow1
            };
        }

        /// <summary>
        /// Labels a shift start relative to now. A shift that started exactly 15 minutes ago still
        /// counts as ongoing, because the lower bound is inclusive.
        /// </summary>
        private string GetShiftInterval(DateTime shiftStartTime)
        {
            var now = DateTime.Now;
            var timeDiff = shiftStartTime - now;

            var minutesDiff = timeDiff.TotalMinutes;

            // A shift that started between 0 and 15 minutes ago is labelled ongoing. A start in
            // the future, or one more than 15 minutes past, is labelled as the next shift.
            if (minutesDiff < 0 && minutesDiff >= -ongoingShiftsAllowedDiff)
            {
                return TextHelper.GetText("OngoingShift");
            }

            return TextHelper.GetText("NextShift");
        }

        /// <summary>
        /// Builds the next-shift details from the schedule API. It leaves tile state alone, because
        /// LoadZallariaSchedulingTile already marked the tile done. When no shift is published
        /// nothing is shown, but MySchedule is still cleared.
        /// </summary>
        public async void LoadNextShiftData(NextShiftsData nextShiftsData)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.Schedule);
            var shifts = nextShiftsData.Shifts;
            // The cached calendar is reset on each next-shift load, so shifts from an earlier
            // calendar load are not kept.
            _appUtil.MySchedule = new List<UserCalendarEventModel>();

            if (shifts.Any())
            {
                Shift nextShift = null;

                foreach (var shift in shifts)
                {
                    // The next shift is the first published shift in the order the API returns
                    // them.
                    if (shift.IsPublished)
                    {
                        nextShift = shift;
                        break;
                    }
                }

                if (nextShift != null)
                {
                    // Example: 09:00 to 17:00 is 8 hours. One unpaid 30-minute break rule takes it
                    // to 7h30m, shown as "7h30min".
                    TimeSpan shiftDuration = nextShift.EndAt - nextShift.StartAt;

                    // When unpaid break rules exist, each one is subtracted from the shift length.
                    // Otherwise the fixed Break1 and Break2 times are subtracted.
                    if (nextShift.BreakRules != null && nextShift.BreakRules.Where(x => x.Paid == false).Any())
                    {
                        foreach(var br in nextShift.BreakRules.Where(x => x.Paid == false))
                        {
                            // Only unpaid break rules are subtracted. Paid breaks stay in the
                            // shown duration.
                            shiftDuration -= TimeSpan.FromMinutes(DateTimeHelper.GetBreaksDurationForBreakRule(br, nextShift.StartAt, nextShift.EndAt).TotalMinutes);
                        }
                    }
                    else
                    {
                        shiftDuration -= TimeSpan.FromMinutes(DateTimeHelper.GetBreaksDuration(nextShift.Break1Start, nextShift.Break1End, nextShift.Break2Start, nextShift.Break2End).TotalMinutes);
                    }

                    string shiftDurationRounded = GetShiftDurationRounded(shiftDuration);

                    // Display list for the shift's breaks. It holds the rule-based breaks first,
                    // then any fixed Break1 and Break2 times.
                    var BreakRuleFormated = new List<BreakRuleFormated>();

                    if (nextShift.BreakRules != null)
                    {
                        foreach (BreakRule br in nextShift.BreakRules)
                        {
                            // A rule's break begins MinimumHours after the shift start. Example: a
                            // shift starting at 09:00 with MinimumHours 4 and 30 break minutes
                            // shows 01:00 PM to 01:30 PM.
                            BreakRuleFormated.Add(new BreakRuleFormated
                            {
                                BreakStartAt = nextShift.StartAt.AddHours(br.MinimumHours).ToString("hh:mm tt"),
                                BreakEndAt = nextShift.StartAt.AddHours(br.MinimumHours).AddMinutes(br.BreakInMinutes).ToString("hh:mm tt"),
                                BreakType = br.Paid ? TextHelper.GetText("Paid") : TextHelper.GetText("Unpaid")
                            });
                        }
                    }

                    if (nextShift.BreakRules != null)
                    {
                        // Break 1
                        if (!string.IsNullOrEmpty(nextShift.Break1Start))
                        {

                            BreakRuleFormated.Add(new BreakRuleFormated
                            {
                                BreakStartAt = DateTime.Parse(nextShift.Break1Start).ToString("hh:mm tt"),
                                BreakEndAt = DateTime.Parse(nextShift.Break1End).ToString("hh:mm tt"),
                                BreakType = TextHelper.GetText("Unpaid")
                            });
                        }

                        // Break 2
                        if (!string.IsNullOrEmpty(nextShift.Break2Start))
                        {
                            BreakRuleFormated.Add(new BreakRuleFormated
                            {
                                BreakStartAt = DateTime.Parse(nextShift.Break2Start).ToString("hh:mm tt"),
                                BreakEndAt = DateTime.Parse(nextShift.Break2End).ToString("hh:mm tt"),
                                BreakType = TextHelper.GetText("Unpaid")
                            });
                        }
                    }

                    // The request flags are read with .Value, so they must be present on the next
                    // shift.
                    bool showTradeRequest = DralaVan.Modules.Schedule.Helpers.ScheduleHelper.HasRequest(ShiftRequestType.Trade, _appUtil, nextShift.HasTradeRequest.Value);
                    bool showCoverRequest = DralaVan.Modules.Schedule.Helpers.ScheduleHelper.HasRequest(ShiftRequestType.Cover, _appUtil, nextShift.HasCoverRequest.Value);
                    bool showDropRequest = DralaVan.Modules.Schedule.Helpers.ScheduleHelper.HasRequest(ShiftRequestType.Drop, _appUtil, nextShift.HasDropRequest.Value);
                    // The acknowledgement fields are passed through, and HasAcknowledgementStatus
                    // is true whenever a status exists.
                    bool hasAcknowledgementStatus = nextShift.AcknowledgementStatus != null;

                    // A pending request of any of the three kinds marks the shift as having a
                    // pending request.
                    bool hasPendingRequest = showTradeRequest || showCoverRequest || showDropRequest;
                    var laborCodes = new List<LaborCode>();

                    // Labor codes are looked up only when job costing is an active service.
                    if (_appUtil.UserSettings.ActiveServices != null && _appUtil.UserSettings.ActiveServices.Contains("JobCosting"))
                    {
                        // GetLaborCosting returns an empty list on failure, so labor codes stay
                        // empty instead of failing the tile.
                        var response = await GetLaborCosting();

                        if (nextShift.LaborCategories != null && nextShift.LaborCategories.Any() && response != null && response.Any())
                        {
                            laborCodes = Modules.Schedule.Helpers.ScheduleHelper.SetLaborCodes(nextShift.LaborCategories, response);
                        }
                    }

                    // The shift colour is parsed from hex with Color.FromHex. The position and
                    // activity colours are kept as strings with a '#' prefix for binding.
                    tile.NextShiftDetails = new NextShiftDetails
                    {
                        LocationName = nextShift.LocationName,
                        PositionName = nextShift.PositionName,
                        DepartmentName = nextShift.DepartmentName,
                        WorkSiteName = nextShift.WorkSiteName,
                        ActivityTypeName = nextShift.ActivityTypeName,
                        ShiftInterval = GetShiftInterval(nextShift.StartAt),
                        ShiftDayName = nextShift.StartAt.ToString("ddd").ToUpper(),
                        ShiftDate = nextShift.StartAt.Day.ToString(),
                        ShiftDuration = $"{nextShift.StartAt:hh:mm tt} - {nextShift.EndAt:hh:mm tt} • {shiftDurationRounded}",
                        Notes = nextShift.Notes,
                        Title = nextShift.Title,
                        ShiftColor = Color.FromHex(nextShift.Color),
                        ShiftFullDateFormat = DateTimeHelper.GetFullDateFormat(nextShift.StartAt),
                        PositionColor = "#" + nextShift.PositionColor,
                        ActivityTypeColor = "#" + nextShift.ActivityTypeColor,
                        ShiftDistance = nextShift.Distance,
                        WorkSiteAddrLine1 = nextShift.WorkSiteAddrLine1,
                        WorkSiteAddrLine2 = nextShift.WorkSiteAddrLine2,
                        BreakRules = BreakRuleFormated,
                        EmployeeId = nextShift.EmployeeId,
                        PositionId = nextShift.PositionId,
                        Id = nextShift.Id,
                        LocationId = nextShift.LocationId,
                        DepartmentId = nextShift.DepartmentId,
                        LocationAddressLine1 = nextShift.LocationAddressLine1,
                        LocationAddressLine2 = nextShift.LocationAddressLine2,
                        HasPendingRequest = hasPendingRequest,
                        HasTradeRequest = showTradeRequest,
                        HasCoverRequest = showCoverRequest,
                        HasDropRequest = showDropRequest,
                        StartAt = nextShift.StartAt,
                        EndAt = nextShift.EndAt,
                        IsRepeated = nextShift.IsRepeated,
                        RepeatedShiftDate = nextShift.RepeatedShiftDate,
                        RepeatedShiftId = nextShift.RepeatedShiftId,
                        HasAcknowledgementStatus = hasAcknowledgementStatus,
                        AcknowledgementStatus = nextShift.AcknowledgementStatus,
                        WorkSitePhone = nextShift.WorkSitePhone,
                        LocationPhone = nextShift.LocationPhone,
                        LocationCountry = nextShift.LocationCountry,
                        LocationState = nextShift.LocationState,
                        LocationCity = nextShift.LocationCity,
                        WorkSiteCity = nextShift.WorkSiteCity,
                        WorkSiteState = nextShift.WorkSiteState,
                        LaborCodes = laborCodes
                    };

                    // A found shift always clears the empty flag, even if an earlier load had set
                    // it.
                    tile.HasNextShiftDetails = true;
                    IsNextShiftDetailsEmpty = false;
                }
            }
            else
            {
                IsNextShiftDetailsEmpty = true;
            }
        }

        /// <summary>
        /// Formats a duration as whole hours and minutes. Seconds are dropped, so 7h30m45s shows as
        /// "7h30min".
        /// </summary>
        private string GetShiftDurationRounded(TimeSpan ts)
        {
            // TimeSpan.Hours wraps to 0 at a full day, so exactly 24 hours is handled first.
            // Example: 7h30m gives "7h30min" and 8h00m gives "8h".
            if (ts.TotalHours == 24)
            {
                return $"24h";
            }
            else
            {
                if (ts.Minutes == 0)
                {
                    return $"{ts.Hours}h";
                }
                else
                {
                    return $"{ts.Hours}h{ts.Minutes}min";
                }
            }
        }
        /// <summary>
        /// Turns schedule API shifts into calendar events and appends them to _appUtil.MySchedule,
        /// which must already exist. Breaks are not subtracted here.
        /// </summary>
        public void MapXimbleShifts(NextShiftsData value)
        {
            List<UserCalendarEventModel> userCalendarShifts = new List<UserCalendarEventModel>();
            foreach (var shift in value.Shifts)
            {
                // Example: 09:00 AM to 05:30 PM gives "09:00 AM - 05:30 PM • 8h30min" and
                // TotalWorkHours 8. Only whole hours are kept there.
                TimeSpan shiftDuration = shift.EndAt - shift.StartAt;
                UserCalendarEventModel result = new UserCalendarEventModel
                {
                    CalendarDate = shift.StartAt.Date,
                    StartTime = shift.StartAt,
                    EndTime = shift.EndAt,
                    EventType = "Shift",
                    IsShift = true,
                    Title = shift.Title,
                    LocationName = shift.LocationName,
                    PositionName = shift.PositionName,
                    DepartmentName = shift.DepartmentName,
                    WorkSiteName = shift.WorkSiteName,
                    ActivityTypeName = shift.ActivityTypeName,
                    PositionColor = shift.PositionColor,
                    Color = Color.FromHex(shift.Color),
                    IsXimbleShift = true,
                    ShiftDuration = $"{shift.StartAt:hh:mm tt} - {shift.EndAt:hh:mm tt} • {shiftDuration.Hours}h{shiftDuration.Minutes}min",
                    TotalWorkHours = shiftDuration.Hours
                };
                userCalendarShifts.Add(result);
                _appUtil.MySchedule.Add(result);
            }
        }

        /// <summary>
        /// Fills the Recognition tile. Examples: 1 uses the singular text, 49 shows "49", 50 or
        /// more show "50+", and 0 or less show the "no new recognitions" text.
        /// </summary>
        public void LoadRecognitionsData(int newRecognitionsCount)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.Recognition);

            if (newRecognitionsCount >= 1)
            {
                // The count is capped at "50+". Exactly one uses the singular text.
                if (newRecognitionsCount == 1)
                    tile.DataRow1 = $"{newRecognitionsCount} {TextHelper.GetText("NewRecognition")}";
                else if (newRecognitionsCount < 50)
                    tile.DataRow1 = $"{newRecognitionsCount} {TextHelper.GetText("NewRecognitions")}";
                else
                    tile.DataRow1 = $"50+ {TextHelper.GetText("NewRecognitions")}";
            }
            else
            {
                tile.DataRow1 = TextHelper.GetText("NoNewRecognitions");
            }

            // Clearing the cached recognitions forces the recognition feed to reload the next time
            // the user opens it.
            _appUtil.Recognitions = null; // Reset to make sure that the recognition feed will reload the next time the user navigates to it.
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;


            DeepLinkToFeature(AppFeature.Recognition);
        }

        /// <summary>
        /// Fills the company engagement tile from the first page of feed posts and caches them,
        /// then triggers any pending deep link. A reply without a post list puts the tile into its
        /// error state.
        /// </summary>
        public void LoadCompanyEngagementData(FeedPosts data)
        {
            try
            {
                var tile = Tiles.First(t => t.AppFeature == AppFeature.CompanyEngagement);

                /* Errors can still return a default FeedPosts with null list of Posts */
                if (data != null && data.Posts != null)
                {
                    tile.IsLoading = false;
                    tile.IsError = false;
                    // ShouldLoadTileData is set back to true, so later taps wait for the tile to
                    // finish loading before navigating.
                    tile.ShouldLoadTileData = true;


                    _appUtil.FeedPosts = data;
                    // Posts are compared against the stored last-view time, so opening the feed
                    // elsewhere lowers this count on the next load.
                    var unreadPostsCount = data.Posts.Where(x => x.CreatedOn > _appSettings.CompanyEngagementLastViewTime).ToList().Count;

                    // Only posts created after the last time the feed was viewed count as new. The
                    // label is capped at "10+".
                    if (unreadPostsCount >= 1)
                    {
                        if (unreadPostsCount == 1)
                        {
                            tile.DataRow1 = $"{unreadPostsCount} {TextHelper.GetText("NewPost")}";
                        }
                        else if (unreadPostsCount < 10)
                        {
                            tile.DataRow1 = $"{unreadPostsCount} {TextHelper.GetText("NewPosts")}";
                        }
                        else
                        {
                            tile.DataRow1 = $"10+ {TextHelper.GetText("NewPosts")}";
                        }

                        // The stored count is not capped. Example: 12 unread posts show "10+" on
                        // the tile while 12 is stored and announced to other listeners.
                        _appUtil.UnreadFeedPostsCount = unreadPostsCount;
                        MessagingCenter.Send<string>("Dashboard", "UpdateFeedPostsCount");
                    }
                    else
                    {
                        tile.DataRow1 = TextHelper.GetText("NoNewPosts");
                        _appUtil.UnreadFeedPostsCount = 0;
                    }
                    tile.IsDone = true;

                }
                else
                {
                    // The deep link check below still runs in this error case, so a pending
                    // notification can open the feed even though the tile failed.
                    tile.IsError = true;
                    tile.IsLoading = false;
                    tile.IsDone = false;
                }

                DeepLinkToFeature(AppFeature.CompanyEngagement);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Stores the HasAccruals answer and starts the balance request from the matching API.
        /// Accrual clients use the APIM accrual balances, and others use the older HCM endpoint.
        /// </summary>
        public void LoadHasAccrualsData(bool value)
        {
            // HasAccrualsLoaded is set here too, so a direct call marks the answer as known just
            // as GetHasAccruals does.
            _appUtil.HasAccrualsLoaded = true;
            _appUtil.HasAccruals = value;
            if (_appUtil.HasAccruals)
            {
                var employeeId = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil?.SelectedClient.ClientId);
                var timeOffBalanceObservable = _timeOffAuthApi.GetAccrualBalancesForEmployeeObservable(_appUtil.SelectedClient.ClientId, employeeId);
                timeOffBalanceObservable.Subscribe(new AccrualBalancesLoader(this));
            }
            else
            {
                var timeOffBalanceObservable = _mobileAuthHcmClient.CreateService<ITimeOff>()
                    .GetTimeOffAccrualBalancesObservable(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, 6);
                timeOffBalanceObservable.Subscribe(new TimeOffBalancesLoader(this));
            }
        }

        /// <summary>
        /// The in-flight HasAccruals request, shared by both time off tiles. It is kept after it
        /// completes, so later awaits of it finish at once.
        /// </summary>
        private Task _hasAccrualsRequest;

        /// <summary>
        /// Example: TORBalances calls first, so the flag is set and the request starts.
        /// ManageTimeOff then sees the flag, awaits the same Task, and reads HasAccruals only after
        /// it has been stored.
        /// </summary>
        public async Task GetHasAccruals()
        {
            if (_appUtil.HasAccrualsLoaded)
            {
                // A request still in flight is awaited, so HasAccruals is read only after it is set.
                if (_hasAccrualsRequest != null)
                {
                    await _hasAccrualsRequest;
                }

                return;
            }

            // The flag is set before the await so that TORBalances and ManageTimeOff, which can
            // both load at once, send only one HasAccruals request. SetTileDefaults clears the
            // flag when either tile is reloaded.
            _appUtil.HasAccrualsLoaded = true;

            _hasAccrualsRequest = RequestHasAccruals();
            await _hasAccrualsRequest;
        }

        /// <summary>
        /// A non-success response is treated as "no accruals", which sends the balance and manager
        /// requests to the older HCM endpoints.
        /// </summary>
        private async Task RequestHasAccruals()
        {
            var response = await _timeOffAuthApi.HasAccruals(_appUtil.SelectedClient.ClientId);

            if (response.IsSuccessStatusCode)
            {
                LoadHasAccrualsData(await ServiceHelper<bool>.ReadResponse(response));
            }
            else
            {
                LoadHasAccrualsData(false);
            }
        }

        /// <summary>
        /// Fills the TORBalances tile with one row per balance. Balances must not be null, because
        /// Any is called on it.
        /// </summary>
        public void LoadTimeOffBalancesData(TimeOffAccrualModel data)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.TORBalances);

            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            // Example: a balance of 12.5 hours shows as "12.50" followed by the hours-available
            // text, next to its benefit description.
            if (data.Balances.Any())
            {
                tile.TORData = new List<TimeOffAccrualDetailsDisplay>();
                foreach (TimeOffAccrualDetails balance in data.Balances)
                {
                    tile.TORData.Add(new TimeOffAccrualDetailsDisplay
                    {

                        AvailableHours = string.Format("{0:0.00} {1}", balance.AvailableBalance, TextHelper.GetText("hrsAvailable")),
                        Benefit = balance.BenefitDescription + ":"
                    });
                }

                HasTORBalancesData = tile.TORData.Any();
            }
            else
            {
                // With no balances the tile shows one italic message instead of rows.
                // HasTORBalancesData is not changed on this path.
                tile.DataRow1 = TextHelper.GetText("NoPTOBalances");
                tile.IsdataRow1Italic = true;
            }

            // The whole model is cached for the time off pages, even when it holds no balances.
            _appUtil.TimeOffAccruals = data;

            DeepLinkToFeature(AppFeature.TORBalances);
        }

        /// <summary>
        /// Converts accrual API balances through the mapper and reuses the older display path. An
        /// empty list leaves Balances as the model's default.
        /// </summary>
        public void LoadAccrualBalancesData(List<AccrualBalancesModel> data)
        {
            _appUtil.AccrualBalances = data;

            var tempObject = new TimeOffAccrualModel();

            if (data.Any())
            {
                tempObject.Balances = data.Select(x => _accrualBalancesMapper.Map(x)).ToArray();
            }

           LoadTimeOffBalancesData(tempObject);
        }

        /// <summary>
        /// Fills the ManageTimeOff tile. Example: 3 requests with 2 of them "Pending" show "2"
        /// followed by the pending text. No requests, or none pending, show the "no pending
        /// requests" text.
        /// </summary>
        public void LoadManageTimeOffData(List<ManageTimeOffRequest> data)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.ManageTimeOff);

            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            if (data != null && data.Any())
            {
                var pendingRequests = data.Where(r => r.StatusCode == "Pending").Count();
                if (pendingRequests > 0)
                {
                    tile.DataRow1 = $"{pendingRequests} {TextHelper.GetText("Pending")}";
                }
                else
                {
                    tile.DataRow1 = TextHelper.GetText("NoPendingRequests");
                }
            }
            else
            {
                tile.DataRow1 = TextHelper.GetText("NoPendingRequests");
            }

            // The list is cached, so the tile can be rebuilt from app data without a network call.
            _appUtil.ManageTimeOffRequests = data;

            DeepLinkToFeature(AppFeature.ManageTimeOff);
            
        }

        /// <summary>
        /// Maps the accrual API's manager summaries into the older request model and shows them
        /// through LoadManageTimeOffData.
        /// </summary>
        public void LoadTimeOffForManagerData(TimeOffRequestSummaryPagedResult data)
        {
            List<ManageTimeOffRequest> timeOffRequests = new List<ManageTimeOffRequest>();

            if (data.TimeOffRequestSummary.Any())
            {
                timeOffRequests =
                    data.TimeOffRequestSummary.Select(x => _timeOffRequestForManagerMapper.Map(x)).ToList();
            }

            LoadManageTimeOffData(timeOffRequests);
        }

        /// <summary>
        /// Fills the time card approvals tile with summed exception, missed punch and approval
        /// counts, then caches the data and triggers any pending deep link.
        /// </summary>
        public void LoadManageTimeCardApprovalsData(PayPeriodReviewModel data)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.ManageTimeCardApprovals);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            if (data != null)
            {
                int totalException = 0;
                int criticalExceptions = 0;
                int needsApprovalCount = 0;
                int nonCriticalExceptionsCount = 0;
                int missedPunchRequests = 0;

                foreach (EmployeePayPeriodReview employeePayPeriodReview in data.EmployeePayPeriodReviews)
                {
                    // Counts add up the current and previous pay periods of every employee.
                    // NeedsApproval is counted from the previous period only. Example: 2 current
                    // and 1 previous critical exceptions give 3.
                    criticalExceptions = criticalExceptions + employeePayPeriodReview.CurrentPayPeriod.NumberOfCriticalExceptions;
                    criticalExceptions = criticalExceptions + employeePayPeriodReview.PreviousPayPeriod.NumberOfCriticalExceptions;

                    nonCriticalExceptionsCount = nonCriticalExceptionsCount + employeePayPeriodReview.CurrentPayPeriod.NumberOfNonCriticalExceptions;
                    nonCriticalExceptionsCount = nonCriticalExceptionsCount + employeePayPeriodReview.PreviousPayPeriod.NumberOfNonCriticalExceptions;

                    missedPunchRequests = missedPunchRequests + employeePayPeriodReview.CurrentPayPeriod.NumberOfMissedPunchesRequests;
                    missedPunchRequests = missedPunchRequests + employeePayPeriodReview.PreviousPayPeriod.NumberOfMissedPunchesRequests;

                    // NeedsApproval is nullable, and null is not counted.
                    if (employeePayPeriodReview.PreviousPayPeriod.NeedsApproval != null)
                        if (((bool)employeePayPeriodReview.PreviousPayPeriod.NeedsApproval) == true)
                            needsApprovalCount++;
                }

                // Example: 4 critical and 2 non-critical exceptions give a total of 6 with the
                // plural text, plus " 4" and the critical text in DataRow1Part2.
                totalException = criticalExceptions + nonCriticalExceptionsCount;

                // Critical exceptions are counted in the total and also shown separately in
                // DataRow1Part2.
                tile.DataRow1 = totalException != 0 ? (totalException > 1 ? $"{totalException} {TextHelper.GetText("TotalExceptions")}" : $"{totalException} {TextHelper.GetText("Exception")}") : (TextHelper.GetText("NoExceptions") ?? "");
                tile.DataRow1Part2 = criticalExceptions == 0 ? null : $" {criticalExceptions} {TextHelper.GetText("Critical")}";
                // With no missed punch requests the second row is empty. One request uses the
                // singular text and more use the plural.
                tile.DataRow2 = missedPunchRequests == 0 ? "" : missedPunchRequests > 1 ? $"{missedPunchRequests} {TextHelper.GetText("MissedPunchRequests")}" : $"{missedPunchRequests} {TextHelper.GetText("MissedPunchRequest")}";
                tile.DataRow3 = needsApprovalCount != 0 ? (needsApprovalCount > 1 ? $"{needsApprovalCount} {TextHelper.GetText("ApprovalsNeeded")}" : $"{needsApprovalCount} {TextHelper.GetText("ApprovalNeeded")}") : (TextHelper.GetText("NoApprovalsNeeded") ?? "");
            }
            else
            {
                tile.DataRow1 = TextHelper.GetText("NoPendingRequests");
            }

            _appUtil.ManageTimeCardApprovals = data;

            DeepLinkToFeature(AppFeature.ManageTimeCardApprovals);
        }

        /// <summary>
        /// Stores the punch permissions from the API. Users who can neither punch nor add pay items
        /// get a finished tile right away, with both the punch widget and the pay item button
        /// hidden.
        /// </summary>
        public async void LoadPunchPermissions(PunchInformation punchInformation)
        {
            _appUtil.PunchInformation = punchInformation;
            // Recent punches are fetched only when the user can punch or add pay items. Otherwise
            // the tile is finished without them.
            if (_appUtil.PunchInformation.HasMobileAccess || _appUtil.PunchInformation.HasPayItems)
            {
                await LoadRecentPunches();
            }
            else
            {
                var tile = Tiles.First(t => t.AppFeature == AppFeature.MyTime);
                tile.IsLoading = false;
                tile.IsError = false;
                tile.IsDone = true;

                tile.ShowPunchWidget = _appUtil.PunchInformation.HasMobileAccess;
                tile.HasAddPayItemVisible = _appUtil.PunchInformation.HasPayItems;
            }
        }

        /// <summary>
        /// Fetches recent punches with a plain HTTP call. A failure status or an exception puts the
        /// MyTime tile into its error state.
        /// </summary>
        public async Task LoadRecentPunches()
        {
            try
            {
                var recentPunchesResponse = await _authenticatedHcmClient.CreateService<ITimePunchService>().GetRecentPunchesAsync(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value);
                if (recentPunchesResponse.IsSuccessStatusCode)
                {
                    LoadPunches(await ServiceHelper<List<Punch>>.ReadResponse(recentPunchesResponse));
                }
                else
                {
                    HandleError(AppFeature.MyTime);
                }
            }
            catch (Exception ex)
            {
                HandleError(AppFeature.MyTime);
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Fills the MyTime tile. The punch widget and pay item button follow the stored
        /// permissions, and the punch summary is built only for users with mobile access.
        /// </summary>
        public void LoadPunches(List<Punch> data)
        {
            // Punches are wrapped for display, and InitializePunches then sorts them newest first.
            List<PunchDisplay> punchItems = data.Select(p => new PunchDisplay(p, _logger, _appUtil)).ToList();

            var tile = Tiles.First(t => t.AppFeature == AppFeature.MyTime);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;
            tile.ShowPunchWidget = _appUtil.PunchInformation.HasMobileAccess;
            tile.HasAddPayItemVisible = _appUtil.PunchInformation.HasPayItems;

            // The punch summary, status icon and button are set up only for users with mobile
            // punch access.
            if (_appUtil.PunchInformation.HasMobileAccess && !tile.IsLoading && !tile.IsError && tile.IsDone)
            {
                // The order matters. InitializePunches sets LastPunchOnHome, FormatPunchData
                // compares against it and sets _recentPunch, and SetPunchStatus then reads
                // _recentPunch.
                InitializePunches(punchItems, tile);

                tile.PunchRow1 = FormatPunchData(data);

                SetPunchButtonStatus(tile);

                SetPunchStatus(tile);

                // A new punch command is created on each load and captures this tile, so Punch
                // updates the same instance the view shows.
                tile.ButtonCommand1 = new Command(async () =>
                {
                    _logger.TrackEvent("User clicked Punch Button");
                    await Punch(tile);
                });
            }

            // The pay item command is set for every user. Its visibility comes only from
            // HasAddPayItemVisible.
            tile.AddPayItemCommand = new Command(async () =>
            {
                await _navigationService.NavigateAsync("AddPayItem");
            });
        }

        /// <summary>
        /// async void. LoadTileData calls it with no argument to count unsynced punches. The sync
        /// loader calls it with the server reply, which first marks those punches as synced.
        /// </summary>
        public async void LoadOfflinePunches(List<OfflinePunchResponse> offlinePunchResponses = null)
        {
            if (offlinePunchResponses != null)
            {
                // This path handles the server reply to an offline sync. It clears the in-progress
                // flag, marks the sent punches as synced, reloads MyTime so the new punches
                // appear, and then counts what is still unsynced below.
                _appUtil.PunchSyncStatus = false;

                // Update punches in local database with IsSynced = TRUE
                await _punchDb.UpdatedSyncedPunches(offlinePunchResponses);

                Device.BeginInvokeOnMainThread(() =>
                {
                    _toastHelper.ShowToast(TextHelper.GetText("SuccessfulOfflineSync"), true, true, false);
                });

                var punchTile = Tiles.First(t => t.AppFeature == AppFeature.MyTime);
                // The MyTime reload is not awaited, so counting the remaining punches below runs
                // alongside it.
                ReloadTile(punchTile);
            }

            // Unsynced punches are counted for the stored offline employee id. A null result
            // counts as zero.
            var punchesToSync = await _punchDb.GetPunchesToSync(_appSettings.OfflinePunchEmployeeId);
            // The pending-sync tile always ends in the done state. PunchesSyncing is cleared so
            // the syncing message gives way to the count.
            var tile = Tiles.First(t => t.AppFeature == AppFeature.PunchPendingSync);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;
            tile.PunchesSyncing = false;

            var punchCount = punchesToSync?.Count ?? 0;

            if (punchCount > 0)
            {
                tile.HasPendingOfflinePunches = true;

                if (punchCount > 1)
                {
                    // The plural text is a format string. Example: 3 unsynced punches are
                    // formatted into it, while exactly 1 uses a fixed text.
                    tile.OfflinePunchesMessage = string.Format(TextHelper.GetText("UnsyncedPunches"), punchCount);
                }
                else
                {
                    tile.OfflinePunchesMessage = TextHelper.GetText("UnsyncedPunch");
                }
            }
            else
            {
                tile.HasPendingOfflinePunches = false;
                tile.OfflinePunchesMessage = TextHelper.GetText("OfflinePunchesSynced");
            }
        }

        /// <summary>
        /// Posts all unsynced punches for the stored offline employee id. The reply is handled
        /// later by OfflinePunchLoader. Any exception clears the in-progress flag and shows a
        /// failure toast.
        /// </summary>
        public async Task SyncOfflinePunches()
        {
            try
            {
                // Set before reading the database, so a tap during this method is already blocked.
                // A sync reply (LoadOfflinePunches with responses) sets it back to false, or this
                // method does when nothing is posted.
                _appUtil.PunchSyncStatus = true;

                var tile = Tiles.First(t => t.AppFeature == AppFeature.PunchPendingSync);
                var punchesToSync = await _punchDb.GetPunchesToSync(_appSettings.OfflinePunchEmployeeId);

                if (punchesToSync != null && punchesToSync.Any())
                {
                    tile.OfflinePunchesMessage = TextHelper.GetText("Syncing");
                    tile.PunchesSyncing = true;

                    // Subscribe returns at once. PunchSyncStatus stays true until the reply
                    // reaches LoadOfflinePunches.
                    var offlinePunchObservable = _authenticatedHcmClient.CreateService<IOfflinePunch>().PostOfflinePunchesObservable(punchesToSync);
                    offlinePunchObservable.Subscribe(new OfflinePunchLoader(this));
                }
                else
                {
                    _appUtil.PunchSyncStatus = false;
                }
            }
            catch (Exception ex)
            {
                _appUtil.PunchSyncStatus = false;

                Device.BeginInvokeOnMainThread(() =>
                {
                    _toastHelper.ShowToast(TextHelper.GetText("UnsuccessfulOfflineSync"), false, true, false);
                });

                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Fills the TimeSheet tile and keeps the current summary for the log-hours link. A missing
        /// summary shows "0.00" hours logged.
        /// </summary>
        public void LoadTimeSheet(TimeSheetSummaries data)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.TimeSheet);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            tile.DataRow1 = TextHelper.GetText("CurrentPayPeriod");
            tile.IsdataRow2Bold = true;
            if (data != null && data.CurrentTimeSheetSummary != null)
            {
                _currentTimeSheetSummary = data.CurrentTimeSheetSummary;
                tile.DataRow2 = $"{_appUtil.TruncateToTwoDecimals(data.CurrentTimeSheetSummary.AllocationTotal)} {TextHelper.GetText("HoursLogged")}";
            }
            else
            {
                tile.DataRow2 = $"0.00 {TextHelper.GetText("HoursLogged")}";
            }

            // The link opens today's time sheet using the summary kept from this load.
            tile.ActionLink1 = "Log Today's Hours";

            // Cleared so the time sheet tile is not reloaded again until something sets the flag.
            _appUtil.RefreshTimeSheet = false;
        }

        /// <summary>
        /// Handles the punch button: session check, then optional location tracking. Only when the
        /// button is enabled does it go on to a detailed punch page, an attestation page, or a
        /// quick punch through the punch helper.
        /// </summary>
        private async Task Punch(FeatureDataModel tile)
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            // Location tracking is toggled only when location permission is granted. The punch
            // itself goes ahead either way.
            if (await _permissionsHelper.CheckLocationPermissions())
            {
                await _locationHelper.ToggleLocationTracking();
            }

            if (tile.IsPunchEnabled)
            {
                // Detailed punch users always go to the full punch page, and no attestation is
                // checked here.
                if (_appUtil.PunchInformation.HasDetailedPunch)
                {
                    await _navigationService.NavigateAsync("DetailedPunch");
                }
                else
                {
                    _activityIndicator.ShowActivityIndicator();
                    if (_appUtil.PunchInformation.HasMealAttestation)
                    {
                        await _navigationService.NavigateAsync("MealAttestation");
                        _logger.TrackEvent("Opened meal attestation for quick punch.");
                    }
                    else
                    {
                        // The pay-item attestation is shown only when it is enabled and the user
                        // has pay items or may add them.
                        if (_appUtil.PunchInformation.HasPayItemAttestation && (_appUtil.PunchInformation.HasPayItems ||
                                                                                _appUtil.AuthorizedAccess.HasAddEditDeletePayItem ||
                                                                                _appUtil.AuthorizedAccess.HasAddUnitPayItem))
                        {
                            _activityIndicator.HideActivityIndicator();
                            await _navigationService.NavigateAsync("PunchPayItemAttestation");
                        }
                        else
                        {
                            if (await _punchHelper.TryCreatePunch())
                            {
                                // FormatPunchData is called without a server list, so a locally
                                // created punch shows as Pending. SetPunchButtonStatus then starts
                                // the 60-second lock.
                                tile.PunchRow1 = FormatPunchData();
                                SetPunchStatus(tile);
                                SetPunchButtonStatus(tile);
                            }
                            else
                            {
                                // A failed quick punch can still carry an attestation survey,
                                // which the user is sent to complete.
                                if (_appUtil.LastPunchResponse?.AttestationResponse?.AttestationSurvey is not null)
                                {
                                    var navResult = await _navigationService.NavigateAsync("PunchSurvey");
                                    if (!navResult.Success)
                                    {
                                        _logger.ReportError($"Error navigating to survey {navResult.Exception}");
                                    }
                                }
                            }

                            _activityIndicator.HideActivityIndicator();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Reloads every feature that other pages flagged. A network refresh takes priority over an
        /// app-data refresh. The reloads are not awaited, so they run at the same time, and
        /// SetTileDefaults clears both flags for each one.
        /// </summary>
        private void CheckAndRefreshTiles()
        {
            if (_appUtil.Features != null && _appUtil.Features.Any())
            {
                foreach (var feature in _appUtil.Features)
                {
                    if (feature.ShouldRefreshTile)
                    {
                        ReloadTile(feature);
                    }
                    else if (feature.ShouldRefreshTileFromAppData)
                    {
                        ReloadTileFromAppData(feature);
                    }
                }
            }
        }

        private void ShouldDisplayPushNotificationPrompt()
        {
            try
            {
                // Nothing happens unless the user chose RememberMe.
                if (_appSettings.RememberMe)
                {
                    // On iOS, and on Android 13 or later, registration waits for the user's
                    // consent. Older Android versions register without a prompt.
                    if (Device.RuntimePlatform == "iOS" || (Device.RuntimePlatform == "Android" &&
                                                            DeviceInfo.Version.Major >= 13))
                    {
                        if (_appSettings.DeviceNotificationsEnabled)
                        {
                            _pushNotificationsHelper.RegisterForPushNotifications();
                        }
                        else
                        {
                            if (!_appSettings.PushNotificationsSwitchUpdated)
                            {
                                if (_appSettings.ShouldPromptForPushNotification)
                                {
                                    DisplayPushNotificationsPrompt();
                                }
                                else if (_appSettings.DoNotAllowPushNotifications &&
                                         _appSettings.PushNotificationsPromptDisplayCount < 2)
                                {
                                    // After a "Not Now", the prompt can be shown again at most
                                    // twice, each time at least 14 days after the date of the last
                                    // refusal.
                                    if (DateTime.UtcNow.Date >=
                                        _appSettings.PushNotificationPromptLastCheckedDate.AddDays(14).Date)
                                    {
                                        DisplayPushNotificationsPrompt();
                                        _appSettings.PushNotificationsPromptDisplayCount++;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Platforms that need no runtime consent register directly, with no
                        // prompt.
                        _pushNotificationsHelper.RegisterForPushNotifications();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Shows the consent prompt. The first button agrees and registers for push. The second
        /// records a refusal with today's UTC date, which starts the 14-day wait.
        /// </summary>
        private async void DisplayPushNotificationsPrompt()
        {
            if (await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("TitlePushPrompt"),
                TextHelper.GetText("MessagePushPrompt"),
                ResourceHelper.GetText("AlertGotIt"),
                ResourceHelper.GetText("AlertNotNow")))
            {
                _appSettings.DoNotAllowPushNotifications = false;
                _logger.TrackEvent("User Clicked Got It for Notification Prompt");
                await _pushNotificationsHelper.RegisterForPushNotifications();
            }
            else
            {
                _appSettings.DoNotAllowPushNotifications = true;
                _logger.TrackEvent("User Clicked Not Now for Notification Prompt");
                _appSettings.PushNotificationPromptLastCheckedDate = DateTime.UtcNow.Date;
            }

            // After either answer, the first-time prompt is never shown again. Later prompts come
            // only from the 14-day "Not Now" path.
            _appSettings.ShouldPromptForPushNotification = false;
        }

        /// <summary>
        /// Opens the feature named by a pending notification once the caller's tile has data. The
        /// indicator shown here is hidden again in OnNavigatedFrom.
        /// </summary>
        private async void DeepLinkToFeature(AppFeature appFeature)
        {
            // There is a pending message only while MessageType is set and the session is valid.
            var hasApiMessage = _appUtil.MessageType != null && await _appUtil.HasValidSession();

            if (hasApiMessage)
            {
                var feature = _pushNotificationsHelper.GetNotificationFeature();

                // A pending notification is opened only once its own tile has finished loading.
                // Clearing MessageType before navigating makes sure it opens just once.
                if (feature == appFeature)
                {
                    // The notification is ignored if the user has no such feature.
                    if (!_appUtil.Features.Any(e => e.AppFeature == appFeature))
                    {
                        return;
                    }

                    _appUtil.MessageType = null;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _activityIndicator?.ShowActivityIndicator();
                        // A throwaway model with ShouldLoadTileData false is passed, so
                        // GoToFeature navigates without depending on a tile.
                        GoToFeature(new FeatureDataModel { AppFeature = feature.Value, ShouldLoadTileData = false });
                    });
                }
            }
        }

        /// <summary>
        /// Builds the punch summary text. With no local punch it shows the newest server punch.
        /// With a local punch it shows either a newer server punch or "Pending", and in the pending
        /// case it flags MyTime for reload. Without mobile access it returns null.
        /// </summary>
        private string FormatPunchData(List<Punch> data = null)
        {
            if (_appUtil.PunchInformation.HasMobileAccess)
            {
                if (_appUtil.LastPunch == null)
                {
                    if (data != null && data.Any())
                    {
                        // Example output: the localized status, then the punch date with leading
                        // spaces removed, then the time, separated by commas.
                        var punch = data.Select(p => new PunchDisplay(p, _logger, _appUtil)).ToList().OrderByDescending(p => p.PunchDateTime).First();
                        _recentPunch = punch.PunchModel;
                        return TextHelper.GetText(punch.PunchModel.Status) + ", " + punch.PunchDate.TrimStart() + ", " + punch.PunchTime;
                    }
                    else
                    {
                        return TextHelper.GetText("NoPunchesMessage");
                    }
                }
                else
                {
                    if (data != null && data.Any())
                    {
                        var punch = data.Select(p => new PunchDisplay(p, _logger, _appUtil)).ToList().OrderByDescending(p => p.PunchDateTime).First();

                        // If the server has a punch newer than the one last shown on Home, the
                        // locally pending punch is dropped and the server punch is shown instead.
                        if (Convert.ToDateTime(_appUtil.LastPunchOnHome.DateTime) < Convert.ToDateTime(punch.PunchModel.DateTime))
                        {
                            // The newer server punch replaces the Home reference and clears the
                            // local punch, so the next load takes the no-local-punch path.
                            _appUtil.LastPunchOnHome = punch.PunchModel;
                            _appUtil.LastPunch = null;
                            _recentPunch = punch.PunchModel;
                            return TextHelper.GetText(punch.PunchModel.Status) + ", " + punch.PunchDate.TrimStart() + ", " + punch.PunchTime;
                        }
                        else
                        {
                            // The server has not yet returned the punch made on this device. It
                            // stays shown as Pending, and MyTime is flagged so the next return to
                            // this page reloads the tile.
                            _recentPunch = _appUtil.LastPunch;
                            var tile = _appUtil.Features.First(f => f.AppFeature == AppFeature.MyTime);
                            tile.ShouldRefreshTile = true;
                            var lastPunch = new PunchDisplay(_appUtil.LastPunch, _logger, _appUtil);
                            if (string.IsNullOrWhiteSpace(lastPunch.PunchDate))
                            {
                                return TextHelper.GetText("Pending");
                            }
                            else
                            {
                                return TextHelper.GetText("Pending") + ", " + lastPunch.PunchDate.TrimStart();
                            }
                        }
                    }
                    else
                    {
                        // Without any server punches, the locally created punch is shown as
                        // Pending, and the tile is flagged for reload on the next return.
                        _recentPunch = _appUtil.LastPunch;
                        var tile = _appUtil.Features.First(f => f.AppFeature == AppFeature.MyTime);
                        tile.ShouldRefreshTile = true;
                        var lastPunch = new PunchDisplay(_appUtil.LastPunch, _logger, _appUtil);
                        if (string.IsNullOrWhiteSpace(lastPunch.PunchDate))
                        {
                            return TextHelper.GetText("Pending");
                        }
                        else
                        {
                            return TextHelper.GetText("Pending") + ", " + lastPunch.PunchDate.TrimStart();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the punch button text and enabled state. DateTime.MinValue means no punch was made
        /// on this device, so the button is enabled.
        /// </summary>
        private void SetPunchButtonStatus(FeatureDataModel tile)
        {
            if (_appUtil.LastPunchCreatedTimeOnDevice > DateTime.MinValue)
            {
                // After a punch on this device, the button stays disabled for PunchInterval (60)
                // seconds. Example: 20 seconds after the punch, the timer counts down the
                // remaining 40 one-second ticks and then re-enables the button.
                var timerTimeDiff = (DateTime.Now - _appUtil.LastPunchCreatedTimeOnDevice).TotalSeconds;
                if (timerTimeDiff < PunchInterval)
                {
                    tile.PunchButtonText = TextHelper.GetText("PunchSubmitted");
                    tile.IsPunchEnabled = false;
                    var timerDuration = PunchInterval - timerTimeDiff;
                    // Returning false stops the Xamarin.Forms timer. Returning true schedules the
                    // next one-second tick.
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        // timerDuration is a double. Example: 39.6 seconds left takes 40 ticks to
                        // reach zero or below, and then the button is re-enabled.
                        timerDuration--;
                        if (timerDuration <= 0)
                        {
                            tile.PunchButtonText = TextHelper.GetText("CreatePunch");
                            tile.IsPunchEnabled = true;
                            return false;
                        }

                        return true;
                    });
                }
                else
                {
                    tile.PunchButtonText = TextHelper.GetText("CreatePunch");
                    tile.IsPunchEnabled = true;
                }
            }
            else
            {
                tile.PunchButtonText = TextHelper.GetText("CreatePunch");
                tile.IsPunchEnabled = true;
            }
        }

        /// <summary>
        /// Picks the status icon from the last punch. Only the exact statuses "In" and "Out" get
        /// their own icons; anything else, or no punch, shows pending.
        /// </summary>
        private void SetPunchStatus(FeatureDataModel tile)
        {
            if (_recentPunch is not null)
            {
                switch (_recentPunch.Status)
                {
                    case "In":
                        tile.ImagePunchStatus = "Punch_in";
                        break;
                    case "Out":
                        tile.ImagePunchStatus = "Punch_Out";
                        break;
                    default:
                        tile.ImagePunchStatus = "Punch_Pending";
                        break;
                }
            }
            else
            {
                tile.ImagePunchStatus = "Punch_Pending";
            }
        }

        /// <summary>
        /// Stores the recent punches newest first and updates HasPunchesData. If anything throws,
        /// the error is reported and a generic error alert is shown.
        /// </summary>
        public void InitializePunches(List<PunchDisplay> recentPunches, FeatureDataModel tile)
        {
            try
            {
                if (recentPunches != null)
                {
                    RecentPunches = new List<PunchDisplay>(recentPunches.OrderByDescending(rp => rp.PunchDateTime));
                }
                else
                {
                    RecentPunches = new List<PunchDisplay>();
                }

                HasPunchesData = RecentPunches != null && RecentPunches.Count > 0;

                // The newest server punch becomes the Home reference only when no local punch is
                // pending.
                if (HasPunchesData && _appUtil.LastPunch == null)
                {
                    _appUtil.LastPunchOnHome = RecentPunches.First().PunchModel;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                _ = _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError",
                    "AlertOk");
            }
        }

        /// <summary>
        /// Fills the ManageAutoRuns tile with counts by status and caches the list. Example:
        /// statuses Scheduled, scheduled, Paused and Failed give 2 scheduled, 1 paused and 1
        /// failed.
        /// </summary>
        public void LoadNextAutoRunData(List<NextAutoRun> data)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.ManageAutoRuns);
            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            if (data != null && data.Any())
            {
                // Status values are grouped without regard to case, so "Scheduled" and "scheduled"
                // count together.
                var grouped = data.ToLookup(x => x.Status, StringComparer.OrdinalIgnoreCase);

                //Determine scheduled, paused,  and failed records
                var scheduled = grouped["scheduled"].Count();
                // Statuses other than scheduled, paused and failed are not counted in any row.
                var paused = grouped["paused"].Count();
                var failed = grouped["failed"].Count();

                tile.DataRow1 = scheduled switch
                {
                    0 => TextHelper.GetText("NoPayrunsScheduled"),
                    1 => $"{scheduled} {TextHelper.GetText("PayrunScheduled")}",
                    _ => $"{scheduled} {TextHelper.GetText("PayrunsScheduled")}"
                };

                tile.DataRow2 = paused switch
                {
                    0 => TextHelper.GetText("NoPayrunsPaused"),
                    1 => $"{paused} {TextHelper.GetText("PayrunPaused")}",
                    _ => $"{paused} {TextHelper.GetText("PayrunsPaused")}"
                };

                // The failed row is written only when there are failures.
                if (failed > 0)
                {
                    tile.DataRow3 = failed == 1
                        ? $"{failed} {TextHelper.GetText("PayrunFailed")}"
                        : $"{failed} {TextHelper.GetText("PayrunsFailed")}";
                }
            }
            else
            {
                tile.DataRow1 = TextHelper.GetText("NoPayrunsScheduled");
                tile.DataRow2 = TextHelper.GetText("NoPayrunsPaused");
            }

            _appUtil.NextAutoRuns = data;

            DeepLinkToFeature(AppFeature.ManageAutoRuns);
        }

        /// <summary>
        /// Loads the scheduling feature flags into _appUtil and tells the calendar they changed. On
        /// an exception the dictionary stays null, so the next Schedule load tries again.
        /// </summary>
        private async Task GetFeatureFlags()
        {
            try
            {
                var scheduleService = _authenticatedApimClient.CreateService<IScheduleService>();
                var flags = await scheduleService.GetFeatureFlags();
                // Every known flag starts as false. Only names already in the default dictionary
                // are taken from the server, and unknown names are ignored.
                var featureFlagDictionary = DralaVan.Modules.Schedule.Helpers.ScheduleHelper.SetDefaultFeatureFlagValues(false);
                foreach (var item in flags)
                {
                    if (featureFlagDictionary.ContainsKey(item.Name))
                    {
                        featureFlagDictionary[item.Name] = item.Enabled;
                    }
                }

                // The dictionary is complete before it is stored, so readers never see some flags
                // set and others missing.
                _appUtil.FeatureFlagDictionary = featureFlagDictionary;

                MessagingCenter.Send<string>("Calendar", "FeatureFlagsUpdated");
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Loads the scheduling user settings. A 404 means the user is not in the scheduling system
        /// and still counts as loaded. Any other failure status leaves IsLoaded false, and
        /// LoadTileData then shows the error tile.
        /// </summary>
        private async Task GetUserSettings()
        {
            try
            {
                var response = await _authenticatedApimClient.CreateService<IScheduleService>().GetUserSettings();
            
                if (response.IsSuccessStatusCode)
                {
                    var userSettings = await ServiceHelper<UserSettings>.ReadResponse(response);

                    // The shared first day of week is WeekStartDay plus one. Example: a
                    // WeekStartDay of 0 is stored as 1.
                    StaticDataHelper.Instance.FirstDayOfWeek = userSettings.WeekStartDay + 1;

                    userSettings.IsLoaded = true;

                    _appUtil.UserSettings = userSettings;

                    // Sent only on success, so the calendar is told about real settings, never
                    // about the placeholder built for failures.
                    MessagingCenter.Send<string>("Calendar", "UserSettingsUpdated");

                }
                else
                {
                    var userSettings = new UserSettings
                    {
                        NotExistInXimble = response.StatusCode == HttpStatusCode.NotFound,
                        IsLoaded = response.StatusCode == HttpStatusCode.NotFound,
                        Permissions = new List<string>()
                    };

                    _appUtil.UserSettings = userSettings;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Returns the server's open shift count for the range. A failure status or an exception
        /// gives null.
        /// </summary>
        private async Task<int?> GetOpenShiftsCount(string startAt, string endAt)
        {
            try
            {
                int totalCount = 0;
                HttpResponseMessage httpResponse = await _authenticatedApimClient.CreateService<IScheduleService>().GetOpenShiftsCount(startAt, endAt);
                if (httpResponse.IsSuccessStatusCode)
                {
                    var responseModel = await ServiceHelper<Modules.Schedule.Models.OpenShiftsCountResponseModel>.ReadResponse(httpResponse);
                    totalCount = responseModel.TotalCount;
                    return totalCount;
                }

                return null;
            }
            catch (Exception ex)
            {
                // The OpenShifts error goes through HandleError, which does nothing when no tile
                // with that feature is in Tiles.
                HandleError(AppFeature.OpenShifts, ex);
                _logger.ReportException(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the labor categories. A failure status or an exception gives an empty list
        /// instead of null.
        /// </summary>
        private async Task<List<Modules.Schedule.Models.LaborCategoryModel>> GetLaborCosting()
        {
            var laborCategoryResponseModel = new List<Modules.Schedule.Models.LaborCategoryModel>();
            try
            {
                var response = await _authenticatedApimClient.CreateService<IScheduleService>().GetLaborCosting();

                if (response.IsSuccessStatusCode)
                {
                    laborCategoryResponseModel = await ServiceHelper<List<Modules.Schedule.Models.LaborCategoryModel>>.ReadResponse(response);
                }
                return laborCategoryResponseModel;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return laborCategoryResponseModel;
            }
        }

        /// <summary>
        /// Loads the company engagement feed info into _appUtil.FeedData. Any failure leaves it
        /// null, and LoadTileData then logs the event and marks the tile as failed.
        /// </summary>
        private async Task GetFeedInfo()
        {
            try
            {
                var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>().GetFeedInfo(_appUtil.SelectedClient.ClientId);

                if (response.IsSuccessStatusCode)
                {
                    var feedData = await ServiceHelper<FeedInfo>.ReadResponse(response);

                    if (feedData != null)
                    {
                        _appUtil.FeedData = feedData;
                    }
                    else
                    {
                        _appUtil.FeedData = null;
                    }
                }
                else
                {
                    _appUtil.FeedData = null;
                }
            }
            catch (Exception ex)
            {
                _appUtil.FeedData = null;
                _logger.ReportException(ex, new Dictionary<string, string> { { "feedClientId", $"{_appUtil.SelectedClient.ClientId}" } });
            }
        }
    }
}
