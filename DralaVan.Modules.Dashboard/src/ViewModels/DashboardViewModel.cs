/*
 * Backs the dashboard screen with bindable state for its tiles, profile picture, pending-task
 * badge, chat badge and recent punches. The constructor stores the injected services, creates API
 * proxies from the authenticated APIM client, clears the pay-card refresh flags and subscribes to
 * messenger messages for deep links, tile refreshes, wallet opening and chat loading. The page
 * calls LoadAllTilesAsync when the dashboard first loads and CheckAndRefreshTiles when it returns
 * to it. Both first check the session and navigate to login if the check fails. Most shared state
 * lives on _appUtil, whose Features list decides which tiles reload and how.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using System.Collections.Generic;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Models.TimeOff;
using System.Linq;
using System;
using System.Threading.Tasks;
using DralaVan.Modules.ManageEmployees.Services;
using DralaVan.Modules.Dashboard.Services;
using DralaVan.Modules.TimeOff.Models;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using IManageEmployeeService = DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService;

namespace DralaVan.Modules.Dashboard.ViewModels;

[QueryProperty(nameof(RefreshData), "RefreshData")]
[QueryProperty(nameof(NavigateToWallet), nameof(NavigateToWallet))]
[QueryProperty(nameof(InitializeTiles), nameof(InitializeTiles))]
public partial class DashboardViewModel : ViewModelBase, ITapLock
{
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
    private readonly IRecognitionHcmClient _recognitionHcmClient;
    private const string AccessEarnedWages = "AccessEarnedWages";
    private const string ZallariaPayCard = "ZallariaPayCard";

    private readonly IAuthenticatedApimClient _authenticatedApimClient;
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IFeatureDb _featureDb;
    private readonly IAlertsHelper _alertsHelper;
    private readonly INetworkHelper _networkHelper;
    private readonly IToast _toastHelper;
    private readonly IBrowser _browser;
    private readonly ISSOHelper _sSOHelper;
    private readonly IPushNotificationsHelper _pushNotificationsHelper;
    private readonly IPermissionsHelper _permissionsHelper;
    private readonly ILocationHelper _locationHelper;
    private readonly IPunchHelper _punchHelper;
    private readonly IPunchDb _punchDb;
    private readonly ITimePunchService _timePunchService;
    private readonly IWalletHelper _walletHelper;
    private readonly ITimeOff _timeOffAuthApi;
    private readonly IManageEmployeeService _manageEmployeeApi;
    private readonly ITimeOffService _timeOffServiceApi;
    private readonly IMapper<AccrualBalancesModel, TimeOffAccrualDetails> _accrualBalancesMapper;
    private readonly IMapper<TimeOffRequestSummaryForManager, ManageTimeOffRequest> _timeOffRequestForManagerMapper;
    private readonly ITalentApiClient _talentApiClient;
    private readonly IRecognitionTokenHelper _recognitionTokenHelper;

    const int ongoingShiftsAllowedDiff = 15;
    private const int PunchInterval = 60;

    [ObservableProperty] private string _chatMessageCount;
    [ObservableProperty] private bool _chatBadgeVisible;

    /// <summary>
    /// A fixed en-US culture, so any formatting done with it gives the same text whatever locale
    /// the device uses.
    /// </summary>
    private readonly System.Globalization.CultureInfo _culture =
        new System.Globalization.CultureInfo("en-US");
    private TimeSheetSummary _currentTimeSheetSummary;

    [ObservableProperty]
    private string _profilePictureUrl;

    [ObservableProperty]
    private ImageSource _profilePictureSource;

    /// <summary>
    /// Backing field for IsRefreshing, which is written by hand rather than generated like the
    /// other properties.
    /// </summary>
    private bool _isRefreshing;

    [ObservableProperty]
    private Punch _recentPunch;

    [ObservableProperty]
    private bool _hasChatAccess;

    [ObservableProperty]
    private bool _hasScheduleAccess;

    [ObservableProperty]
    private bool _hasEngageFeedsAccess;

    [ObservableProperty]
    private FeatureDataModel _selectedTile;

    [ObservableProperty]
    private ObservableCollection<FeatureDataModel> _tiles;

    [ObservableProperty]
    private bool _hasTORBalancesData;

    [ObservableProperty]
    private bool _hasPunchesData;

    [ObservableProperty]
    private List<PunchDisplay> _recentPunches;

    [ObservableProperty]
    private bool _hasAlertsAccess;

    [ObservableProperty]
    private string _pendingTasksCount;

    [ObservableProperty]
    private bool _hasPendingTasks;

    [ObservableProperty]
    private bool _isNextShiftDetailsEmpty;

    /// <summary>
    /// Set by Shell navigation through the QueryProperty attributes on the class, under the query
    /// key "RefreshData".
    /// </summary>
    [ObservableProperty]
    private bool _refreshData;

    [ObservableProperty]
    private bool _navigateToWallet;

    /// <summary>
    /// Also set to true by the constructor, so a new instance starts with the flag raised even when
    /// no query parameter supplies it.
    /// </summary>
    [ObservableProperty]
    private bool _initializeTiles;

    public TapLockVars TapLockVars { get; set; }

    public bool IsRefreshing
    {
        get => _isRefreshing;
        set
        {
            // Raises PropertyChanged only when the value actually changes, so a refresh indicator
            // bound to this property is not notified of a value it already has.
            if (_isRefreshing == value)
                return;

            _isRefreshing = value;
            OnPropertyChanged(nameof(IsRefreshing));
        }
    }

    /// <summary>
    /// Read straight from the current authorization on every get, with no change notification of
    /// its own.
    /// </summary>
    public bool HasEmployeeProfilePictureView => _appUtil.AuthorizedAccess.HasEmployeeProfilePictureView;

    /// <summary>
    /// False when _appUtil or its Features list is null. Otherwise true if at least one feature is
    /// flagged ShouldRefreshTile: features flagged [false, true] give true, and [false, false] give
    /// false.
    /// </summary>
    public bool HasTilesForRefresh => _appUtil?.Features != null && _appUtil.Features.Any(f => f.ShouldRefreshTile);

    #region Constructors

    public DashboardViewModel(
        IAppUtil appUtil,
        IAppSettings appSettings,
        ILogger logger,
        IMobileAuthHcmClient mobileAuthHcmClient,
        IRecognitionHcmClient recognitionHcmClient,
        IAuthenticatedHcmClient authenticatedHcmClient,
        IAuthenticatedApimClient authenticatedApimClient,
        IActivityIndicator activityIndicator,
        IAlertsHelper alertsHelper,
        IFeatureDb featureDb,
        ISSOHelper sSOHelper,
        IBrowser browser,
        INetworkHelper networkHelper,
        IPushNotificationsHelper pushNotificationsHelper,
        IPermissionsHelper permissionsHelper,
        ILocationHelper locationHelper,
        IToast toast,
        IPunchHelper punchHelper,
        IPunchDb punchDb,
        IWalletHelper walletHelper,
        IMapper<AccrualBalancesModel, TimeOffAccrualDetails> accrualBalancesMapper,
        IMapper<TimeOffRequestSummaryForManager, ManageTimeOffRequest> timeOffRequestForManagerMapper,
        ITalentApiClient talentApiClient,
        IRecognitionTokenHelper recognitionTokenHelper)
    {
        _appUtil = appUtil;
        _appSettings = appSettings;
        _logger = logger;
        _recognitionHcmClient = recognitionHcmClient;
        _mobileAuthHcmClient = mobileAuthHcmClient;
        _authenticatedHcmClient = authenticatedHcmClient;
        _authenticatedApimClient = authenticatedApimClient;
        _activityIndicator = activityIndicator;
        _alertsHelper = alertsHelper;
        _featureDb = featureDb;
        _sSOHelper = sSOHelper;
        _browser = browser;
        _networkHelper = networkHelper;
        _pushNotificationsHelper = pushNotificationsHelper;
        _permissionsHelper = permissionsHelper;
        _locationHelper = locationHelper;
        _toastHelper = toast;
        _punchDb = punchDb;
        _punchHelper = punchHelper;
        _walletHelper = walletHelper;
        _accrualBalancesMapper = accrualBalancesMapper;
        _timeOffRequestForManagerMapper = timeOffRequestForManagerMapper;
        // Resets both refresh flags on _appUtil each time a dashboard view model is built.
        _appUtil.RefreshPayCard = false;
        _appUtil.RefreshAccessEarnedWages = false;
        // Each service proxy is created once here and then used by every later call this instance
        // makes to that service.
        _timePunchService = _authenticatedApimClient.CreateService<ITimePunchService>();
        _timeOffAuthApi = _authenticatedApimClient.CreateService<ITimeOff>();
        _manageEmployeeApi = _authenticatedApimClient.CreateService<IManageEmployeeService>();
        _recognitionTokenHelper = recognitionTokenHelper;
        _talentApiClient = talentApiClient;
        _timeOffServiceApi = _authenticatedApimClient.CreateService<ITimeOffService>();
        // Goes through the generated setter, so bindings receive a change notification.
        InitializeTiles = true;

        // WeakReferenceMessenger throws if a recipient registers twice for the same message type,
        // so every registration is guarded. It holds the recipient only weakly and does not keep
        // this view model alive.
        if (!WeakReferenceMessenger.Default.IsRegistered<NotificationMessages>(this))
        {
            WeakReferenceMessenger.Default.Register<NotificationMessages>(this, async (reg, args) =>
            {
                // Passes the message's Value to DeepLinkToFeature, which is awaited inside the
                // async handler.
                await DeepLinkToFeature(args.Value);
            });
        }
        
        if (!WeakReferenceMessenger.Default.IsRegistered<RefreshTilesMessage>(this))
        {
            WeakReferenceMessenger.Default.Register<RefreshTilesMessage>(this, async (reg, args) =>
            {
                // A RefreshTilesMessage runs the same refresh path that the page uses when it
                // returns to the dashboard.
                await CheckAndRefreshTiles();
            });
        }

        if (!WeakReferenceMessenger.Default.IsRegistered<OpenZallariaWalletMessage>(this))
        {
            WeakReferenceMessenger.Default.Register<OpenZallariaWalletMessage>(this, async (reg, args) =>
            {
                await OpenZallariaWallet(_browser);
            });
        }

        if (!WeakReferenceMessenger.Default.IsRegistered<ChatLoadedSuccessfully>(this))
        {
            // This handler is synchronous. It only recomputes the chat count once chat reports
            // that it has loaded.
            WeakReferenceMessenger.Default.Register<ChatLoadedSuccessfully>(this, (reg, mes) =>
            {
                UpdateChatCount();
            });
        }

        // Reaching the dashboard marks the login screen as left and hides any activity indicator
        // that is still showing.
        _appUtil.OnLoginScreen = false;
        _activityIndicator.HideActivityIndicator();
    }

    #endregion Constructors

    #region Public Methods

    public async Task InitializeUserProfile()
    {
        // When the session check fails, this method simply returns and does not navigate, unlike
        // the two tile methods.
        if (!await CheckSession()) return;

        // Alerts are available only to an employee who is not terminated and does not have
        // pay-documents-only access.
        bool HasAlerts() => !_appUtil.AuthorizedAccess.IsTerminatedEmployee && !_appUtil.AuthorizedAccess.HasPayDocumentsOnly;

        HasAlertsAccess = HasAlerts();
        HasChatAccess = _appUtil.HasChatFeature();

        // The URL is the PictureUrl base, then an identifier built from the selected client's
        // employee uid and client id, then "/photo".
        if (_appUtil.AuthorizedAccess.HasViewEmployeeProfile)
            ProfilePictureUrl = $"{_appUtil.AuthResult.PictureUrl}{EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId)}/photo";

        if (_appUtil.EmployeeTasks is { Count: > 0 })
        {
            // The pattern above already ensures a non-null list with at least one task. Counts of
            // 1 to 99 show as the number, so 42 gives "42", and anything above 99 shows "99+", so
            // 150 gives "99+".
            PendingTasksCount = _appUtil.EmployeeTasks.Count > 0
                ? _appUtil.EmployeeTasks.Count > 99
                    ? "99+"
                    : _appUtil.EmployeeTasks.Count.ToString()
                : string.Empty;

            HasPendingTasks = true;
        }
        else
            HasPendingTasks = false;
    }

    /// <summary>
    /// Tiles are refreshed every time we return to dashboard
    /// </summary>
    public async Task CheckAndRefreshTiles()
    {
        if (!await CheckSession())
        {
            await NavigateToLogin();
            return; // stop if unauthenticated
        }

        // With no feature list there is nothing to refresh, so the method returns without error.
        if (_appUtil.Features == null || !_appUtil.Features.Any())
            return; // skip refresh if tiles are not available

        foreach (var feature in _appUtil.Features)
        {
            // ShouldRefreshTile takes priority: a feature with both flags set is reloaded only
            // through ReloadTile. Features are processed one at a time, in list order.
            if (feature.ShouldRefreshTile)
                await ReloadTile(feature);
            else if (feature.ShouldRefreshTileFromAppData)
                ReloadTileFromAppData(feature);
        }
    }
    

    /// <summary>
    /// Called from dashboard page when dashboard first loads
    /// </summary>
    public async Task LoadAllTilesAsync()
    {
        if (!await CheckSession())
        {
            await NavigateToLogin();
            return; // stop if unauthenticated
        }

        try
        {
            // Builds the full feature list, including tiles that will not be shown.
            var tiles = await FeatureDataHelper.InitializeFeaturesAsync(_appUtil, _appSettings, _featureDb, _logger);
            
            // Only tiles with ShowTile set are bound. The collection is replaced as a whole, so
            // the view gets a single change notification.
            Tiles = new ObservableCollection<FeatureDataModel>(
                tiles.Where(t => t.ShowTile)
                    .ToList());
            
            // Data is loaded for every tile, hidden ones included, one after another. If any tile
            // throws, the loop ends and later tiles are not loaded.
            foreach (var tile in tiles)
            {
                await LoadTileData(tile);
            }
        }
        catch (Exception ex)
        {
            // The exception is reported to the logger and not rethrown, so the caller always sees
            // the method complete normally.
            _logger.ReportException(ex);
        }
    }


    #endregion Public Methods
}
