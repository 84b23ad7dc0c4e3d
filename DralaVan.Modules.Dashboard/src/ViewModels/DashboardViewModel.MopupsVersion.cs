/*
 * Holds the dashboard's bindable state (chat and task badges, access flags, tiles, recent punches)
 * and turns tile taps into navigation or actions. TappedOnTile is the central dispatcher. It tries
 * razor-page, external and module-navigation tiles plus one branch per app feature, and most
 * branches first check manual offline mode or connectivity and show a toast or error popup instead
 * of navigating. ReloadTile and ForceLoadTileData refresh a single tile: punch and time-card tiles
 * go through the two helper fields, a few features have dedicated loaders, and the rest go to the
 * tile service, with each exception type mapped to a tile state. RecentPunches and HasPunchesData
 * are written by those loaders through callbacks and read by the punch branch of TappedOnTile.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using System.Threading.Tasks;
using DralaVan.Shared.Helpers;
using DralaVan.Modules.Dashboard.Helpers;
using Colors = Microsoft.Maui.Graphics.Colors;
using System.Diagnostics.CodeAnalysis;
using DralaVan.Shared.Events.Timespan;
using DralaVan.Modules.Dashboard.Views;
using DralaVan.Shared.Enums;
using Microsoft.Maui.Dispatching;
using Font = Microsoft.Maui.Font;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui;
using DralaVan.Modules.TimeOff.Constants;
using DralaVan.Shared.Events.TimeOff;
using Endpoints = DralaVan.Modules.TimeOff.Constants.Endpoints;
using Microsoft.Extensions.DependencyInjection;
using FFImageLoading.Maui;
using DralaVan.Shared.Constants;
using Mopups.Services;
using DralaVan.Shared.Exceptions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Events.Navigation;
using DralaVan.Shared.Events.Tiles;
using DralaVan.Modules.TasksAndNotifications.Services;
using DralaVan.Shared.Razor.Enums;
using DralaVan.Shared.Popups.Models;
using DralaVan.Shared.Popups.Views;
using DralaVan.Shared.Models.Authorization;
using DralaVan.Shared.Models.Communications;
using DralaVan.Shared.Events;
using DralaVan.Shared.Hal;
using DralaVan.Shared.Models.Common;
using DralaVan.Shared.ViewModels;
using AutoRun.Models;
using System.Net.Http;
using Newtonsoft.Json;
using DralaVan.Modules.Schedule.Models;
using System.Net.Http.Headers;
using Microsoft.Maui.Media;
using DralaVan.Modules.TasksAndNotifications.Views;
using DralaVan.Shared.Models.TenantFeatures;
namespace DralaVan.Modules.Dashboard.ViewModels
{
    [QueryProperty("RefreshData", "RefreshData")]
    [QueryProperty("NavigateToWallet", "NavigateToWallet")]
    [QueryProperty("InitializeTiles", "InitializeTiles")]
    public partial class DashboardViewModel : ViewModelBase, ITapLock
    {
        /// <summary>
        /// Text shown in the chat badge; every assignment runs OnChatMessageCountChanged, which
        /// keeps ChatBadgeVisible in step.
        /// </summary>
        [ObservableProperty]
        private string _chatMessageCount;

        [ObservableProperty]
        private bool _chatBadgeVisible;

        /// <summary>
        /// Toolkit-generated hook run after ChatMessageCount changes. Null, empty or whitespace
        /// hides the badge; any other text shows it, so "0" still shows a visible badge reading 0.
        /// </summary>
        partial void OnChatMessageCountChanged(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                ChatBadgeVisible = false;
                return;
            }

            ChatBadgeVisible = true;
        }

        [ObservableProperty]
        private string _profilePictureUrl;

        [ObservableProperty]
        private ImageSource _profilePictureSource;

        /// <summary>
        /// Latest punch, assigned by the punch and time-card tile helpers through the callback
        /// passed in ForceLoadTileData.
        /// </summary>
        [ObservableProperty]
        private Punch _recentPunch;

        [ObservableProperty]
        private bool _hasChatAccess;

        [ObservableProperty]
        private bool _hasScheduleAccess;

        [ObservableProperty]
        private bool _hasEngageFeedsAccess;

        [ObservableProperty] private FeatureDataModel _selectedTile;

        /// <summary>
        /// Dashboard tiles; after a punch that changes the recent punch colors, TappedOnTile walks
        /// this collection to refresh the dependent tiles.
        /// </summary>
        [ObservableProperty] private ObservableCollection<FeatureDataModel> _tiles;

        [ObservableProperty] private bool _hasTORBalancesData;

        [ObservableProperty] private bool _hasPunchesData;

        /// <summary>
        /// Replaced as a whole by the helpers' callbacks rather than edited in place. TappedOnTile
        /// snapshots its colors before and after a punch to detect a change.
        /// </summary>
        [ObservableProperty] private List<Modules.TimeCard.Models.PunchDisplay> _recentPunches;

        [ObservableProperty] private bool _hasAlertsAccess;


        [ObservableProperty] private string _pendingTasksCount;

        [ObservableProperty] private bool _hasPendingTasks;

        [ObservableProperty] private bool _isNextShiftDetailsEmpty;

        /// <summary>
        /// Set by Shell navigation when the query carries a "RefreshData" key, through the
        /// QueryProperty attribute on the class; NavigateToWallet and InitializeTiles arrive the
        /// same way.
        /// </summary>
        [ObservableProperty]
        private bool _refreshData;

        /// <summary>
        /// Used by the punch branch of TappedOnTile and by ForceLoadTileData for time-card tiles,
        /// so it must be assigned before either runs; _punchTilesHelper plays the same role for
        /// punch-count tiles.
        /// </summary>
        private TimeCardTilesHelper _timecardTilesHelper;
        private PunchTilesHelper _punchTilesHelper;

        [ObservableProperty]
        private bool _navigateToWallet;

        [ObservableProperty]
        private bool _initializeTiles;

        [RelayCommand]
        private Task NavigateToChat()
        {
            return Shell.Current.GoToAsync(ChatConstants.ChatListPageUrl);
        }

        [RelayCommand]
        private Task NavigateToTasksAndNotifications()
        {
            return Shell.Current.GoToAsync(TasksAndNotificationsConstants.TasksAndNotificationsPageUrl);
        }

        [RelayCommand]
        private Task NavigateToLearningManagementSystem()
        {
            return Shell.Current.GoToAsync(DralaVan.Shared.Constants.Navigation.LMSConstants.LMSHomePageUrl);
        }

        [RelayCommand]
        private Task NavigateToAssistant()
        {
            return Shell.Current.GoToAsync(DralaVan.Modules.Dashboard.Constants.DashboardConstants.AssistantPage);
        }

        /// <summary>
        /// Starts the tile fetch and the punch fetch together; the returned task completes when
        /// both finish and faults if either one faults.
        /// </summary>
        [RelayCommand]
        private Task Refresh()
        {
            return Task.WhenAll(FetchTiles(), GetMyPunches());
        }

        [RelayCommand]
        private Task NavigateToProfile()
        {
            return Shell.Current.GoToAsync(ProfileConstants.ProfilePageUrl);
        }

        /// <summary>
        /// Checks run in a fixed order and the first match returns. Razor pages come first, then
        /// external URLs, then the per-feature branches, and module navigation comes last, so a
        /// tile matching none of them does nothing.
        /// </summary>
        [RelayCommand]
        private async Task TappedOnTile(FeatureDataModel tile)
        {
            // While an autorun is executing, waits two seconds before handling the tap.
            if (RunAuthorizer.IsExecutingAutoRun())
            {
                await Task.Delay(2000);
            }
            // The telecommute path is matched case-insensitively and is handled here, either
            // through SSO or the in-app browser, without Shell navigation; any other razor path
            // goes to Shell routing.
            if (tile?.ActionData?.IsRazorPage == true)
            {
                if (tile.ActionData.IsRazorPage)
                {
                    if (tile.ActionData.RazorPagePath.Equals("/telecommute", StringComparison.InvariantCultureIgnoreCase))
                    {

                        // Without a connection the generic error popup is shown with the localized
                        // no-internet heading and body, and nothing else happens; the same pattern
                        // repeats in later branches.
                        if (!ConnectivityHelper.IsConnectionAvailable())
                        {
                            _navigationWrapper.GoToMauiPage(RazorPages.GenericErrorPopupRoute, new Dictionary<string, object>()
                            {
                                {DralaVan.Shared.Constants.CommonConstants.Heading,Helpers.TextHelper.GetText("NoInternetHeader")},
                                {DralaVan.Shared.Constants.CommonConstants.Message,Helpers.TextHelper.GetText("NoInternetBody")}
                            });
                            return;
                        }
                        // IsSSORequired is nullable; null counts as not required and takes the
                        // browser path.
                        if (ConfigurationManager.IsSSORequired != null && (bool)ConfigurationManager.IsSSORequired)
                        {
                            BaseViewModel viewModel = new BaseViewModel();
                            await viewModel.ProcessSSO("https://ess.vendor.example", "YOUR_TENANT_ID", "ZallariaOneSSO");
                        }
                        else
                        {
                            NavigationHelper.GoToAppBrowser("https://ess.vendor.example/telecommute?TenantId=YOUR_TENANT_ID");
                        }
                        return;
                    }
                }
                await Shell.Current.GoToAsync(tile.ActionData.RazorPagePath);
                return;
            }
            if (tile?.ActionData?.IsExternal == true)
            {
                // In autorun mode, profile and wallet tiles have IsExternal cleared on the tile
                // itself and the command is re-run, so the second pass falls through to the
                // profile or wallet branch below. Other external tiles do nothing in autorun mode.
                if (RunAuthorizer.IsAppInAutorunMode)
                {
                    Analytics.TrackEvent("Autorun_Wallet_Tile_Invoked");
                    if (tile.AppFeature == AppFeature.Profile || tile.AppFeature == AppFeature.Wallet)
                    {
                        tile.IsLoading = false;
                        tile.ActionData.IsExternal = false;
                        TappedOnTileCommand.Execute(tile);
                    }
                    return;
                }
                string additionalNote = null;

                string regexForWalletUrl = @"^(.*?)ess/wallet/";

                if (System.Text.RegularExpressions.Regex.IsMatch(tile.ActionData.ExternalUrl, regexForWalletUrl))
                {
                    additionalNote = LoggerConstants.WALLET_NAVIGATION;
                }

                NavigationHelper.GoToAppBrowser(tile.ActionData.ExternalUrl, additionalNote);
                return;
            }

            if (tile.AppFeature == AppFeature.Profile)
            {
                if (!ConnectivityHelper.IsConnectionAvailable())
                {
                    _navigationWrapper.GoToMauiPage(RazorPages.GenericErrorPopupRoute, new Dictionary<string, object>()
                        {
                            {DralaVan.Shared.Constants.CommonConstants.Heading,Helpers.TextHelper.GetText("NoInternetHeader")},
                            {DralaVan.Shared.Constants.CommonConstants.Message,Helpers.TextHelper.GetText("NoInternetBody")}
                        });
                    return;
                }

                // Open popups are closed before the profile page is pushed.
                await MopupClient.HideAllPopupsAsync();
                await Shell.Current.GoToAsync(Constants.NavigationHelper.ProfilePage);
                return;
            }
            if (tile.AppFeature == AppFeature.Wallet)
            {
                if (!ConnectivityHelper.IsConnectionAvailable())
                {
                    _navigationWrapper.GoToMauiPage(RazorPages.GenericErrorPopupRoute, new Dictionary<string, object>()
                        {
                            {DralaVan.Shared.Constants.CommonConstants.Heading,Helpers.TextHelper.GetText("NoInternetHeader")},
                            {DralaVan.Shared.Constants.CommonConstants.Message,Helpers.TextHelper.GetText("NoInternetBody")}
                        });
                    return;
                }
                // Wallet needs three things in turn: a connection, completed paychecks setup
                // (otherwise an alert is shown), and a non-blank tenant URL. The tenant identifier
                // is resolved before the URL check but is only used once that check passes.
                if(!ConfigurationManager.GetPaychecksSetup())
                {
                    string title = TextHelper.GetText(Constants.CommonTitles.AlertTitle);
                    string content = TextHelper.GetText(Constants.CommonTitles.WalletPaychecksAlert);
                    string button = TextHelper.GetText(Constants.CommonTitles.OkButton);
                    NavigationHelper.DisplayAlert(title,content,button);
                    return;
                }
                var webTenantUrl = ConfigurationManager.GetUserWalletTenantUrl();
                var walletService = ServiceContainer.Resolve<IWalletService>();
                var tenant = walletService.GetPaychecksTenantIdentifier();
                if (string.IsNullOrWhiteSpace(webTenantUrl))
                {
                    NavigationHelper.DisplayAlert(TextHelper.GetText(Constants.CommonTitles.AlertTitle), TextHelper.GetText(CommonTitles.WalletTenantNotAvailable));
                    return;
                }
                // The request carries both the tenant identifier and the web URL to the paychecks
                // page as a navigation parameter.
                var paycheckNavigationRequest = new PaychecksNavigationRequest
                {
                    Tenant = tenant,
                    WebTenantUrl = webTenantUrl
                };
                await MopupClient.HideAllPopupsAsync();
                _navigationWrapper.GoToMauiPage(
                    RazorPages.Paychecks,
                    new Dictionary<string, object>
                    {
                        { CommonConstants.PaychecksNavigationRequest, paycheckNavigationRequest }
                    });
                return;
            }

            if (tile.AppFeature == AppFeature.Settings)
            {
                // Manual offline mode is checked before connectivity, so a user in that mode gets
                // the offline toast rather than the no-internet popup.
                if (ConfigurationManager.GetIsManualOfflineMode())
                {
                    _toastHelper.DisplayText(CommonTexts.OfflineModeToastMessage);
                    return;
                }
                if (!ConnectivityHelper.IsConnectionAvailable())
                {
                    _navigationWrapper.GoToMauiPage(RazorPages.GenericErrorPopupRoute, new Dictionary<string, object>()
                        {
                            {DralaVan.Shared.Constants.CommonConstants.Heading,Helpers.TextHelper.GetText("NoInternetHeader")},
                            {DralaVan.Shared.Constants.CommonConstants.Message,Helpers.TextHelper.GetText("NoInternetBody")}
                        });
                    return;
                }
                
                await MopupClient.HideAllPopupsAsync();
                _navigationWrapper.GoToMauiPage(RazorPages.SettingsPage);

                return;
            }

            if (tile.AppFeature == AppFeature.TaskAndNotification)
            {
                if (ConfigurationManager.GetIsManualOfflineMode())
                {
                    _toastHelper.DisplayText(CommonTexts.OfflineModeToastMessage);
                    return;
                }
                await Shell.Current.GoToAsync(TasksAndNotificationsConstants.TasksAndNotificationsPageUrl);
                return;
            }

            if (tile.AppFeature == AppFeature.Alerts)
            {
                if (ConfigurationManager.GetIsManualOfflineMode())
                {
                    _toastHelper.DisplayText(CommonTexts.OfflineModeToastMessage);
                    return;
                }
                await Shell.Current.GoToAsync(Constants.NavigationHelper.AlertsPage);
                return;
            }

            if (tile.AppFeature == AppFeature.TeamAccruals)
            {
                if (ConfigurationManager.GetIsManualOfflineMode())
                {
                    _toastHelper.DisplayText(CommonTexts.OfflineModeToastMessage);
                    return;
                }
                await Shell.Current.GoToAsync("//MainTabBar/TeamAccruals");
                return;
            }

            if (tile.AppFeature == AppFeature.PunchCount)
            {
                // A tile whose punch is disabled ignores taps. It is re-enabled either by the
                // timer below or by the finally block in ForceLoadTileData.
                if (tile.IsPunchEnabled == false)
                {
                    return;
                }

                // Only background and foreground colors are captured. The before and after lists
                // are compared element by element with SequenceEqual, which relies on
                // RecentPunchState's equality.
                var recentPunchesBefore = RecentPunches.Select(x => new RecentPunchState
                {
                    BackgroundColor = x.BackgroundColor,
                    ForegroundColor = x.ForegroundColor
                }).ToList();

                var res = await _timecardTilesHelper.HandlePunchEvent();

                if (res.PunchAdded)
                {
                    // Counts down nine one-second ticks while the button shows the punch type. The
                    // first tick leaves 8, and the ninth reaches 0, which restores the
                    // create-punch label, re-enables punching and stops the timer.
                    var timer = Microsoft.Maui.Controls.Application.Current.Dispatcher.CreateTimer();
                    var timerDuration = 9d;
                    tile.PunchButtonText = res.PunchTypeText;
                    timer.Interval = TimeSpan.FromSeconds(1);

                    timer.Tick += (s, e) =>
                    {
                        timerDuration -= 1;
                        if (timerDuration <= 0)
                        {
                            // The tile update is posted to the main thread because it changes
                            // bound properties.
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tile.PunchButtonText = DralaVan.Modules.Dashboard.Helpers.TextHelper.GetText("CreatePunch");

                                tile.IsPunchEnabled = true;
                            });

                            timer.Stop();
                        }
                        else
                        {
                            timer.Start();
                        }
                    };
                    timer.Start();
                }

                var recentPunchesAfter = RecentPunches.Select(x => new RecentPunchState
                {
                    BackgroundColor = x.BackgroundColor,
                    ForegroundColor = x.ForegroundColor
                }).ToList();

                // Dependent tiles refresh only when a punch was added and the recent punch colors
                // changed. Tiles are selected by comparing CallToAction with the localized
                // team-location text; each one is reloaded if it should load, set to
                // success-with-no-data if it loaded without failure, and otherwise marked failed.
                if (res.PunchAdded && !recentPunchesBefore.SequenceEqual(recentPunchesAfter))
                {
                    foreach (var tileDashboad in Tiles)
                    {
                        if (tileDashboad.CallToAction == TextHelper.GetText(TextNames.ViewYourTeamLocation))
                        {
                            if (ShouldLoadTileData(tileDashboad))
                                OnLoadTileData(tileDashboad);
                            else if (tileDashboad.IsSuccessfulLoad() && !tileDashboad.IsFailedLoad())
                                tileDashboad.SuccessNoDataTileData();
                            else
                                tileDashboad.FailedLoadTileData();
                        }
                    }
                }
                return;
            }
            if (tile.AppFeature == AppFeature.TimeCard)
            {
                NavigationHelper.GoToMauiPage(NavigationHelper.TimecardPage);
                return;
            }
            if (tile.AppFeature == AppFeature.TimeOff || tile.AppFeature == AppFeature.TimeOffBalance)
            {
                // Both time-off features share this branch. A tile whose call to action equals the
                // localized request text opens the request page; any other text opens the balances
                // page.
                if (tile.CallToAction == TextHelper.GetText(TextNames.Request))
                {
                    await NavigationHelper.GoToMauiPageAsync(Constants.NavigationHelper.TimeOffPage);
                }
                else
                {
                    await NavigationHelper.GoToMauiPageAsync(Constants.NavigationHelper.TimeOffBalancesPage);
                }
                return;
            }
            if (tile.AppFeature == AppFeature.TimeSheet)
            {
                NavigationHelper.GoToMauiPage(Modules.Dashboard.Constants.DashboardConstants.TimeSheetPage);
                return;
            }

            if (tile.AppFeature == AppFeature.Training)
            {
                // With SSO required, SSO runs with empty URL and tenant arguments; otherwise the
                // LMS page opens in the in-app browser.
                if (ConfigurationManager.IsSSORequired != null && (bool)ConfigurationManager.IsSSORequired)
                {
                    BaseViewModel viewModel = new BaseViewModel();
                    await viewModel.ProcessSSO("", "", "PAYCORLMSSSO");
                }
                else
                {
                    NavigationHelper.GoToAppBrowser(DralaVan.Shared.Constants.Navigation.LMSConstants.ZallariaLMSEssentialSkillspageUrl);
                }
                return;
            }

            if (tile.AppFeature == AppFeature.MyInbox)
            {
                // The inbox path is appended to the wallet tenant URL; if that URL is null, C#
                // concatenation leaves just the relative path.
                var webTenantUrl = ConfigurationManager.GetUserWalletTenantUrl();
                var paycheckNavigationRequest = new PaychecksNavigationRequest
                {
                    WebTenantUrl = webTenantUrl + ConstantStrings.InboxRelativePath
                };
                
                await Shell.Current.GoToAsync(NavigationHelper.WebViewPage,
                    new Dictionary<string, object> { { CommonConstants.PaychecksNavigationRequest, paycheckNavigationRequest } });
                return;
            }

            if (tile.AppFeature == AppFeature.CustomTile)
            {
                if (!ConnectivityHelper.IsConnectionAvailable())
                {
                    _navigationWrapper.GoToMauiPage(RazorPages.GenericErrorPopupRoute, new Dictionary<string, object>()
                        {
                            {DralaVan.Shared.Constants.CommonConstants.Heading,Helpers.TextHelper.GetText("NoInternetHeader")},
                            {DralaVan.Shared.Constants.CommonConstants.Message,Helpers.TextHelper.GetText("NoInternetBody")}
                        });
                    return;
                }
                // HandleCustomTile is async void, so this branch returns without waiting for the
                // icon action to finish.
                HandleCustomTile(tile.ActionData.ExternalUrl);
                return;
            }

            if (tile.AppFeature == AppFeature.AutoRun)
            {
                if (!ConnectivityHelper.IsConnectionAvailable())
                {
                    _navigationWrapper.GoToMauiPage(RazorPages.GenericErrorPopupRoute, new Dictionary<string, object>()
                        {
                            {DralaVan.Shared.Constants.CommonConstants.Heading,Helpers.TextHelper.GetText("NoInternetHeader")},
                            {DralaVan.Shared.Constants.CommonConstants.Message,Helpers.TextHelper.GetText("NoInternetBody")}
                        });
                    return;
                }
                // Navigation to autorun is requested through MessagingCenter, so whatever
                // subscribes to App.NavigateToAutoRun performs it.
                MessagingCenter.Send<object>(this, App.NavigateToAutoRun);
                return;
            }

            if (tile?.ActionData?.IsModuleNavigation == true)
            {
                await tile.ActionData.NavigationAction(tile.ActionData.NavigationArg);
                return;
            }
        }

        /// <summary>
        /// Looks up the status-bar custom tile data and runs the click action of the first entry
        /// whose icon URL equals the given string ordinally, or whose away-state phrase equals it.
        /// No match does nothing. Because the method is async void, any failure is caught and
        /// reported here instead of reaching the caller.
        /// </summary>
        private async void HandleCustomTile(string url)
        {
            try
            {
            var iconsData
            = (await _informationHelper.GetStatusBarCustomTileData());
            var iconClicked = iconsData.FirstOrDefault(x 
                => x.IconUrl.Equals(url, StringComparison.Ordinal)
                    || x.AwayState.DenormAwayState.Phrase.Equals(url));
            if(iconClicked == null)
            {
                return;
            }

            await _informationHelper.OnCustomStatusBarIconClick(iconClicked);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Sets the loading indicator only when not in manual offline mode and a connection exists,
        /// so offline reloads go straight to the loader's error handling. Time-card tiles also have
        /// TileData cleared first so the helper rebuilds it from nothing.
        /// </summary>
        [RelayCommand]
        private async Task ReloadTile(FeatureDataModel tile)
        {
            bool isOfflineMode = ConfigurationManager.GetIsManualOfflineMode();
            if (tile.AppFeature == AppFeature.TimeCard)
            {
                if (!isOfflineMode && ConnectivityHelper.IsConnectionAvailable())
                {
                    tile.IsLoading = true;
                }
                tile.TileData = null;
                await ForceLoadTileData(tile);
            }
            else
            {
                if(!isOfflineMode && ConnectivityHelper.IsConnectionAvailable())
                {
                    tile.IsLoading = true;
                }
                await ForceLoadTileData(tile);
            }
        }

        /// <summary>
        /// Loads one tile by feature and turns failures into tile states. Connection and timeout
        /// errors reset the punch label and go to HandleError. Invalid URLs go to HandleError
        /// without that reset. No content marks the tile as loaded without data, and any other
        /// error marks it failed. A null tile skips the load.
        /// </summary>
        private async Task ForceLoadTileData(FeatureDataModel featureDataModel)
        {
            try
            {
                if (featureDataModel != null)
                {
                    switch (featureDataModel.AppFeature)
                    {
                        case AppFeature.PunchCount:
                            {
                                List<PunchDisplay> recentPunchStates = null;
                                // Reset to false before loading so the helper's callback is the
                                // only thing that can set it back to true.
                                HasPunchesData = false;
                                await _punchTilesHelper.LoadPunchTile(
                                    featureDataModel,
                                    RecentPunches,
                                    recentPunchStates,
                                    (list) => RecentPunches = list,
                                    (list) => recentPunchStates = list,
                                    (hasPunchData) => HasPunchesData = hasPunchData,
                                    (x) => RecentPunch = x);
                                break;
                            }
                        case AppFeature.TimeCard:
                            {
                                List<PunchDisplay> recentPunchStates = null;
                                HasPunchesData = false;
                                await _timecardTilesHelper.LoadTimeCardTile(featureDataModel, RecentPunches, recentPunchStates, (list) => RecentPunches = list, (list) => recentPunchStates = list, (hasPunchesData) => HasPunchesData = hasPunchesData, (x) => RecentPunch = x);
                                break;
                            }
                        case AppFeature.RequestsToApprove:
                            {
                                await LoadRequestsToApproveTile(featureDataModel);
                                break;
                            }
                        case AppFeature.TimeOff:
                            await LoadTimeOffTile(featureDataModel);
                            break;
                        case AppFeature.TimeOffBalance:
                            await LoadTimeOffBalanceTile(featureDataModel);
                            break;
                        // Features without a dedicated loader go to the tile service
                        // synchronously. Exceptions from that call are logged here and never reach
                        // the outer handlers, so they do not change the tile's state.
                        default:
                            {
                                try
                                {
                                    _tileService.LoadDashboardTileData(featureDataModel);
                                }
                                catch (Exception ex)
                                {
                                    _logger.ReportException(ex);
                                }
                                break;
                            }
                    }
                }
            }
            catch (InternetConnectionException ex)
            {
                // The label is reset only if it differs, so a tile already showing the
                // create-punch text is left as it is.
                if (featureDataModel.PunchButtonText != Helpers.TextHelper.GetText("CreatePunch"))
                    featureDataModel.PunchButtonText = DralaVan.Modules.Dashboard.Helpers.TextHelper.GetText("CreatePunch");


                HandleError(featureDataModel.AppFeature, ex, featureDataModel);
                _logger.ReportException(ex);
            }
            catch (TimeoutException ex)
            {
                if (featureDataModel.PunchButtonText != Helpers.TextHelper.GetText("CreatePunch"))
                    featureDataModel.PunchButtonText = DralaVan.Modules.Dashboard.Helpers.TextHelper.GetText("CreatePunch");

                HandleError(featureDataModel.AppFeature, ex, featureDataModel);
                _logger.ReportException(ex);
            }

            catch (InvalidUrlException ex)
            {
                HandleError(featureDataModel.AppFeature, ex, featureDataModel);
                _logger.ReportException(ex);
            }
            catch (NoContentException)
            {
                featureDataModel.SuccessNoDataTileData();
                featureDataModel.IsLoading = false;
            }
            catch (Exception ex)
            {
                if (featureDataModel.PunchButtonText != Helpers.TextHelper.GetText("CreatePunch"))
                    featureDataModel.PunchButtonText = DralaVan.Modules.Dashboard.Helpers.TextHelper.GetText("CreatePunch");

                featureDataModel.FailedLoadTileData();
                featureDataModel.IsLoading = false;
                _logger.ReportException(ex);
            }
            finally
            {
                // Runs after success and after every caught error, so a load never leaves the
                // punch button disabled.
                featureDataModel.IsPunchEnabled = true;
            }
        }

        /// <summary>
        /// Posts work to the UI dispatcher that switches to the home tab and then opens the wallet
        /// through GoToFeature, using a synthetic wallet tile that does not load tile data. The try
        /// block covers only the Dispatch call itself.
        /// </summary>
        private async void HandleWalletSsoFromAssistant()
        {
            try
            {
                Microsoft.Maui.Controls.Application.Current.Dispatcher.Dispatch(async () =>
                {
                    await Shell.Current.GoToAsync("//MainTabBar/Home");
                    GoToFeature(new FeatureDataModel
                    {
                        AppFeature = AppFeature.Wallet,
                        ShouldLoadTileData = false
                    });
                });
            }
            catch (Exception ex)
            {
                _logger.ReportError("There was an error in handling Wallet SSO link from Assistant" + ex);
            }
        }

        /// <summary>
        /// Returns the open-shift total for the range, or null when the response status is not
        /// successful or any exception occurs. Exceptions are also passed to HandleError under the
        /// schedule feature with no tile, and are logged.
        /// </summary>
        private async Task<int?> GetOpenShiftsCount(string startAt, string endAt)
        {
            try
            {
                var response = await ScheduleManager.GetTalvivanService().GetOpenShiftsCount(startAt, endAt);
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }

                var openShiftsCount = await ServiceHelper<OpenShiftsCountResponseModel>.ReadResponse(response);
                return openShiftsCount.TotalCount;
            }
            catch (Exception ex)
            {
                HandleError(AppFeature.Schedule, ex, null);
                _logger.ReportException(ex);
                return null;
            }
        }
    }
}
