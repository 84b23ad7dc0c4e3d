/*
 * Fills dashboard tiles with loaded data, routes a tapped or deep-linked tile to its page, browser
 * link or wallet flow, and syncs offline punches stored on the device. A tap goes through
 * TappedOnTile. That method retries an errored tile, or, once a tile is done or needs no data,
 * hands it to GoToFeature, whose switch on AppFeature picks a Shell route, an SSO link or a helper
 * call. Push notifications reach GoToFeature through DeepLinkToFeature on the dispatcher.
 * OnNavigatedTo handles the one-shot RefreshData, NavigateToWallet and InitializeTiles flags in
 * that order. Shared state sits mostly on _appUtil and _appSettings: the selected client, feed
 * data, punch sync status and wallet acknowledgement.
 */
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.Common;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.Dashboard.Loaders;
using DralaVan.Modules.Dashboard.Services;
using DralaVan.Modules.Recognition.ViewModels;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System.Net;
using Application = Microsoft.Maui.Controls.Application;
using System.Linq;
using Microsoft.Maui.Networking;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaVan.Shared.Services;
using Refit;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using TextHelper = DralaVan.Modules.Dashboard.Helpers.TextHelper;
using ICompanyEngagementService = DralaVan.Modules.CompanyEngagement.Services.ICompanyEngagementService;

namespace DralaVan.Modules.Dashboard.ViewModels
{
    public partial class DashboardViewModel : ViewModelBase, ITapLock
    {
        /// <summary>
        /// Load the timesheet data into feature model
        /// </summary>
        /// <param name="data">The time sheet summary data</param>
        public void LoadTimeSheet(TimeSheetSummaries data)
        {
            // First throws if no tile has the TimeSheet feature, so this must only run once Tiles
            // holds that tile. The loading, error and done flags are set to a finished state
            // before the text rows are filled.
            var featureTile = Tiles.First(t => t.AppFeature == AppFeature.TimeSheet);
            featureTile.IsLoading = false;
            featureTile.IsError = false;
            featureTile.IsDone = true;
            featureTile.DataRow1 = TextHelper.GetText("CurrentPayPeriod");
            featureTile.IsdataRow2Bold = true;
            if (data != null && data.CurrentTimeSheetSummary != null)
            {
                // The summary is kept so that OnSelectLogHoursActionLink can pass the current
                // period to the TimeSheetDetails page.
                _currentTimeSheetSummary = data.CurrentTimeSheetSummary;
                // Row two joins the formatted allocation total, a space and the localized
                // HoursLogged text.
                featureTile.DataRow2 = _appUtil.TruncateToTwoDecimals(data.CurrentTimeSheetSummary.AllocationTotal) + " " + TextHelper.GetText("HoursLogged");
            }
            else
            {
                // With no data or no current summary the tile still shows a zero total, and
                // _currentTimeSheetSummary keeps whatever value it held before.
                featureTile.DataRow2 = "0.00 " + TextHelper.GetText("HoursLogged");
            }
            featureTile.ActionLink1 = TextHelper.GetText("LogTodayHours");
            // Clears the app-wide time sheet refresh flag once the tile has been filled.
            _appUtil.RefreshTimeSheet = false;
        }

        /// <summary>
        /// Fetches feed information for the selected client and stores it on _appUtil.FeedData.
        /// FeedData is left null on a failed status, on a null read result or on any exception, so
        /// readers of FeedData must handle null.
        /// </summary>
        private async Task GetFeedInfo()
        {
            try
            {
                var feedInfoResponse = await _authenticatedApimClient.CreateService<ICompanyEngagementService>()
                    .GetFeedInfo(_appUtil.SelectedClient.ClientId);
                if (feedInfoResponse.IsSuccessStatusCode)
                {
                    var feedDataToReturn = await ServiceHelper<Shared.Models.CompanyEngagement.FeedInfo>.ReadResponse(feedInfoResponse);
                    if (feedDataToReturn != null)
                    {
                        _appUtil.FeedData = feedDataToReturn;
                    } else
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
                // also report the client Id because they are using the same FeedInfo endpoint / Service
                var FeedInfoClientId = $"{_appUtil.SelectedClient.ClientId}";
                // FeedData is cleared before the report, so a failed call leaves no earlier feed
                // behind.
                _appUtil.FeedData = null;
                _logger.ReportException(ex, new Dictionary<string, string>() { { "feedClientId", FeedInfoClientId } });
            }
        }

        /// <summary>
        /// Updates the feature model with the proper title, icon and banner.
        /// </summary>
        /// <param name="data">A FeatureDataModel.</param>
        public void ReloadTileFromAppData(FeatureDataModel data)
        {
            // Same reset step as ReloadTile, but followed by LoadTileFromAppData instead of
            // LoadTileData, and without ReloadTile's checks for the earned-wage and paycard API
            // errors.
            var tileData = SetTileDefaults(data);
            LoadTileFromAppData(tileData);
        }

        /// <summary>
        /// Navigates to the feature view page.
        /// </summary>
        /// <param name="data">A FeatureDataModel.</param>
        public async void GoToFeature(FeatureDataModel data)
        {
            // The analytics event name comes from the enum value, e.g. "User Navigated to
            // TimeSheet". A feed tap gets a prefix, giving "Engage - User Navigated to
            // EngageFeeds".
            var keyName = $"User Navigated to {data.AppFeature}";
            if (data.AppFeature == AppFeature.EngageFeeds)
            {
                keyName = $"Engage - {keyName}";
            }
            _logger.TrackEvent(keyName);
            // Each case decides the destination for one feature or group of features. Any feature
            // without its own case falls to the default, which uses the enum name itself as the
            // Shell route.
            switch (data.AppFeature)
            {
                // These four features only open an SSO link in the external browser. If the helper
                // returns no response or no Url, nothing opens and the tap ends without feedback.
                case AppFeature.Bswift:
                case AppFeature.ZallariaTrainingHub:
                case AppFeature.HelpResources:
                case AppFeature.RecruitingSettings:
                    {
                        // set selected tile to null to reset it selected before navigating away
                        SelectedTile = null;
                        
                        var ssoResponse = await _sSOHelper.GetSSOLink(data.AppFeature);
                        if (ssoResponse?.Url != null)
                        {
                            await _browser.OpenAsync(ssoResponse.Url, BrowserLaunchMode.External);
                        }

                        break;
                    }
                // The retirement plan link opens in-app only when the SSO response asks for it.
                // The Url goes under the GarveNoURL key so the page can read it.
                case AppFeature.GarvenoRetirementPlan:
                    {
                        // set selected tile to null to reset it selected before navigating away
                        SelectedTile = null;
                        
                        var ssoResponse = await _sSOHelper.GetSSOLink(data.AppFeature);
                        if (ssoResponse?.Url != null)
                        {
                            // UseDralaVanWebView chooses the in-app page over the external
                            // browser.
                            if (ssoResponse.UseDralaVanWebView)
                            {
                                var sso401KPrams = new Dictionary<string, object>
                                {
                                    { "GarveNoURL", ssoResponse.Url }
                                };
#pragma warning disable CS0618
                                await Shell.Current.GoToAsync("GarvenoRetirementPlanView", sso401KPrams);
#pragma warning restore CS0618
                            }
                            else
                            {
                                await _browser.OpenAsync(ssoResponse.Url, BrowserLaunchMode.External);
                            }
                        }

                        break;
                    }
                // Uses the same page route as the retirement plan but passes the link under
                // GarveNoBenefitsURL, so that page tells the two apart by which key it receives.
                case AppFeature.GarvenoFlockBenefits:
                    {
                        // set selected tile to null to reset it selected before navigating away
                        SelectedTile = null;
                        
                        var ssoResponse = await _sSOHelper.GetSSOLink(data.AppFeature);
                        if (ssoResponse?.Url != null)
                        {

                            if (ssoResponse.UseDralaVanWebView)
                            {
                                var benefitsPrams = new Dictionary<string, object>
                                {
                                    { "GarveNoBenefitsURL", ssoResponse.Url }
                                };
#pragma warning disable CS0618
                                await Shell.Current.GoToAsync("GarvenoRetirementPlanView", benefitsPrams);
#pragma warning restore CS0618
                            }
                            else
                            {
                                await _browser.OpenAsync(ssoResponse.Url, BrowserLaunchMode.External);
                            }
                        }

                        break;
                    }
                case AppFeature.ZallariaWallet:
                {
                    // When AcquireTapLock returns false the tap is dropped with no navigation.
                    if (!this.AcquireTapLock())
                    {
                        return;
                    }
                    
                    // An earned-wage or paycard API error also ends the tap here, after the tap
                    // lock has been taken.
                    if (_appUtil.HasEarnedWageAccessApiError || _appUtil.HasPaycardApiError)
                    {
                        return;
                    }

                    // Until the user has acknowledged wallet navigation, the acknowledgement page
                    // opens first. It is given the tile meant: AccessEarnedWages for users with
                    // HasQuaviVo, ZallariaPayCard otherwise. Once acknowledged, the wallet helper
                    // launches by privilege.
                    if (!_appSettings.DidUserAcknowledgeWalletNavigation)
                    {
                        var navigationAckParams = new Dictionary<string, object>
                        {
                            {
                                "tileClicked", _appUtil.AuthorizedAccess.HasQuaviVo 
                                    ? AccessEarnedWages 
                                    : ZallariaPayCard
                            }
                        };
                        await Shell.Current.GoToAsync("WalletNavigationAckView", navigationAckParams);
                    } 
                    else
                    {
                        await _walletHelper.LaunchWalletByPrivilege();
                    }
                    break;
                }
                // SelectedTile is cleared before the tap lock check, so the tile is deselected
                // even when the tap is then dropped.
                case AppFeature.PayCard:
                {
                    // set selected tile to null to reset it selected before navigating away
                    SelectedTile = null;
                    if (!this.AcquireTapLock())
                    {
                        return;
                    }
                    // Same acknowledgement gate as the wallet tile, but the page always gets
                    // ZallariaPayCard, and after acknowledgement LaunchPaycard runs.
                    if (!_appSettings.DidUserAcknowledgeWalletNavigation)
                    {
                        var navigationAckParams = new Dictionary<string, object>
                        {
                            {"tileClicked", ZallariaPayCard}
                        };
                        await Shell.Current.GoToAsync("WalletNavigationAckView", navigationAckParams);
                    }
                    else
                    {
                        await _walletHelper.LaunchPaycard();
                    }
                    

                    break;
                }
                case AppFeature.AccessEarnedWages:
                {
                    
                    // set selected tile to null to reset it selected before navigating away
                    SelectedTile = null;
                    if (!this.AcquireTapLock())
                    {
                        return;
                    }

                    // Mirrors the PayCard case: AccessEarnedWages is passed to the acknowledgement
                    // page, and LaunchEarnedWageAccess runs once acknowledged.
                    if (!_appSettings.DidUserAcknowledgeWalletNavigation)
                    {
                        var navigationAckParams = new Dictionary<string, object>
                        {
                            {"tileClicked", AccessEarnedWages}
                        };
                        await Shell.Current.GoToAsync("WalletNavigationAckView", navigationAckParams);
                    }
                    else
                    {
                        await _walletHelper.LaunchEarnedWageAccess();
                    }
                    break;
                }
                case AppFeature.TasksAndNotifications:
                    {
                        // This helper and NavigateToLearningManagementSystem below check the
                        // session themselves and send the user to login when it is not valid.
                        await NavigateToTasksAndNotifications();
                        break;
                    }
                case AppFeature.LMS:
                {
                    await NavigateToLearningManagementSystem();
                    break;
                }
                case AppFeature.Chat:
                {
                    try
                    {
                        // The activity indicator, which DeepLinkToFeature shows before calling
                        // here, is hidden whether navigation succeeds or throws.
                        await Shell.Current.GoToAsync("ChatView");
                        _activityIndicator?.HideActivityIndicator();
                    }
                    catch (Exception ex)
                    {
                        _logger.ReportException(ex);
                        _activityIndicator?.HideActivityIndicator();
                    }
                    break;
                }
                case AppFeature.Schedule:
                    // set selected tile to null to reset it selected before navigating away
                    SelectedTile = null;
                    // The leading // makes this an absolute Shell route into the Schedule tab of
                    // MainTabBar rather than a page pushed onto the current stack.
                    await Shell.Current.GoToAsync("//MainTabBar/Schedule");
                    break;
                case AppFeature.EngageFeeds:
                    {
                        SelectedTile = null;
                        // set filters to empty so all posts will be avaible
                        if (data.AppFeature == AppFeature.EngageFeeds)
                        {
                            _appUtil.SelectedCompanyEnagementFilters = null;
                        }
                        await Shell.Current.GoToAsync("CompanyEngagement");
                        // Hides the indicator that a deep link may have shown before reaching this
                        // case.
                        _activityIndicator?.HideActivityIndicator();
                    }
                    break;
                // All six manager features share the ManagerDashboard page. The feature name goes
                // as a string parameter and is also stored in _appUtil.LoadedFeature before
                // navigating.
                case AppFeature.ApproveTimeOffRequest:
                case AppFeature.MyTeam:
                case AppFeature.ScheduleRequests:
                case AppFeature.ViewAllPeople:
                case AppFeature.ApprovePayPeriods:
                case AppFeature.ManageEmployees:
                {
                    var navigationParameters = new Dictionary<string, object>
                    {
                        {"AppFeature", data.AppFeature.ToString()}
                    };
                    _appUtil.LoadedFeature = data.AppFeature;
                    await Shell.Current.GoToAsync("ManagerDashboard", navigationParameters);
                    break;
                }
                case AppFeature.TimeSheet:
                    await Shell.Current.GoToAsync("TimeSheetSummary");
                    break;
                case AppFeature.CrewClocking:
                    await Shell.Current.GoToAsync("AddGroupPunch");
                    break;
                case AppFeature.SyncOfflinePunches:
                    // SyncOfflinePunches sets PunchSyncStatus to true as it starts, so a tap while
                    // the flag is still true starts no second sync.
                    if (!_appUtil.PunchSyncStatus)
                    {
                        await SyncOfflinePunches();
                    }
                    break;
                case AppFeature.Pay:
                {
                    //Set the selected tile back to null so we don't go back to a weird state when we go back from paystub view
                    SelectedTile = null;
                    // Terminated employees and users limited to pay documents get the
                    // LimitedAccessPaystubDocuments page instead of Pay. Navigation errors on
                    // either path are only logged.
                    if (!_appUtil.AuthorizedAccess.IsTerminatedEmployee && !_appUtil.AuthorizedAccess.HasPayDocumentsOnly)
                    {
                        try
                        {
                            await Shell.Current.GoToAsync("Pay");
                        }
                        catch (Exception ex)
                        {
                            _logger.ReportError("Error navigationg to PayView: " + ex.Message);
                        }
                    }
                    else
                    {
                        try
                        {
                            await Shell.Current.GoToAsync("LimitedAccessPaystubDocuments");
                        }
                        catch (Exception ex)
                        {
                            _logger.ReportError("Error navigationg to PayView: " + ex.Message);
                        }
                    }
                    
                    break;
                }
                case AppFeature.Paths:
                    try
                    {
                        // set selected tile to null to reset it so doesnt get confused when navigation out of MyPaths
                        SelectedTile = null;
                        // Navigation is queued on the main thread and not awaited. The catch below
                        // covers the queuing call, and the switch continues before GoToAsync
                        // completes.
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {
                            await Shell.Current.GoToAsync("MyPaths");
                        });
                    }
                    catch (Exception ex)
                    {
                        _logger.ReportError("Error navigationg to Paths: " + ex.Message);
                    }
                    break;
                case AppFeature.OpenShifts:
                {
                    // OpenShifts and ManageSchedule share ManageScheduleView. Here
                    // showOpenShiftTabOnStartup is true; the ManageSchedule case passes false.
                    var navigationParameters = new Dictionary<string, object>
                    {
                        {"showOpenShiftTabOnStartup", true},
                        {"isNewNavigationMode", true}
                    };
                    await Shell.Current.GoToAsync("ManageScheduleView", navigationParameters);
                }
                    break;
                case AppFeature.ManageSchedule:
                {
                    // The "Schedule Requests" tile (LoadManageScheduleRequestTiles) is tagged ManageSchedule:
                    // it opens the requests as its action link does.
                    if (data.Description == "ManageScheduleRequests")
                    {
                        OnSelectScheduleRequestsActionLink.Execute(data);
                        // The break leaves the switch as soon as the command starts. The command's
                        // own navigation is not awaited here.
                        break;
                    }
                    var navigationParameters = new Dictionary<string, object>
                    {
                        {"showOpenShiftTabOnStartup", false},
                        {"isNewNavigationMode", true}
                    };
                    await Shell.Current.GoToAsync("ManageScheduleView", navigationParameters);
                    break;
                }
                case AppFeature.ManageScheduleRequests:
                {
                    // The tile's Description goes as WidgetPath, and the mode key here is spelled
                    // IsNewNavigationMode, matching the action link's parameters rather than the
                    // isNewNavigationMode key sent to ManageScheduleView.
                    var navigationParameters = new Dictionary<string, object>
                    {
                        {"WidgetPath", data.Description},
                        {"IsNewNavigationMode", true}
                    };
                    await Shell.Current.GoToAsync("ManageRequestView", navigationParameters);
                    break;
                }
                case AppFeature.TalentDevelopment:
                    await Shell.Current.GoToAsync("TalentDevelopmentView");
                    break;
                // These tiles' screens are registered under the module's page name.
                case AppFeature.Recognition:
                    await Shell.Current.GoToAsync("Recognitions");
                    break;
                case AppFeature.PublicDocuments:
                    await Shell.Current.GoToAsync("MyDocuments");
                    break;
                case AppFeature.ExpenseReports:
                    await Shell.Current.GoToAsync("Expense");
                    break;
                // The Menu's last entry.
                case AppFeature.SignOut:
                    // Sign-out goes through ShowLoginPage on _appUtil rather than a Shell route.
                    await _appUtil.ShowLoginPage();
                    break;
                default:
                    try
                    {
                        // The route is the enum member's name, so every feature handled by this
                        // case needs a Shell route registered under that exact name.
                        await Shell.Current.GoToAsync(Enum.GetName(typeof(AppFeature), data.AppFeature));
                        _activityIndicator?.HideActivityIndicator();
                    }
                    catch (Exception ex)
                    {
                        _logger.ReportException(ex);
                        _activityIndicator?.HideActivityIndicator();
                    }
                    break;
            }
        }
        /// <summary>
        /// Opens the wallet (OpenZallariaWalletMessage, e.g. from the assistant) as the wallet tile does.
        /// </summary>
        private Task OpenZallariaWallet(IBrowser browser)
        {
            // GoToFeature is async void. This call returns at its first await, and the completed
            // task says nothing about whether the wallet opened.
            GoToFeature(new FeatureDataModel { AppFeature = AppFeature.ZallariaWallet });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Navigates to the appropriate screen based on what feature a push notification is indicating.
        /// </summary>
        /// <param name="appFeature">Feature to redirect the user to based on push notification payload.</param>
        private async Task DeepLinkToFeature(AppFeature appFeature)
        {
            // Runs only while a push message type is pending and the session is valid. The feature
            // the notification points to must equal appFeature, or nothing happens.
            if (_appUtil.MessageType!=null && await _appUtil.HasValidSession())
            {
                var messageType = _pushNotificationsHelper.GetNotificationFeature();

                if (messageType == appFeature)
                {
                    // The feature must be in the user's feature list, except Chat, which passes
                    // this check and is tested through HasChatFeature instead.
                    bool hasThisFeature = _appUtil.Features.Any(c => c.AppFeature.Equals(appFeature));
                    //Read Chat require special treatment because its setting are not stored on client url settings.
                    if (!hasThisFeature && appFeature != AppFeature.Chat)
                    {
                        return;
                    }

                    if (appFeature == AppFeature.Chat && !_appUtil.HasChatFeature())
                    {
                        return;
                    }
                    // Records whether the pending message was Celebrations, then clears
                    // MessageType so the same notification is not handled twice.
                    _appUtil.IsCelebrationsMessageType = _appUtil.MessageType == "Celebrations";
                    _appUtil.MessageType = null;

                    // Navigation is dispatched to the UI thread. The indicator shown here is
                    // hidden again only by the Chat, EngageFeeds and default cases of GoToFeature.
                    Application.Current.Dispatcher.Dispatch(() =>
                    {
                        _activityIndicator?.ShowActivityIndicator();

                        // A fresh model with ShouldLoadTileData false, the same condition
                        // TappedOnTile accepts for navigating without waiting for tile data.
                        GoToFeature(new FeatureDataModel
                        {
                            AppFeature = messageType.Value,
                            ShouldLoadTileData = false,
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Posts the offline punches stored for the offline-punch employee and marks the sync tile
        /// as syncing.
        /// </summary>
        public async Task SyncOfflinePunches()
        {
            try
            {
                // Set before any await, so GoToFeature ignores a second sync tap while this runs.
                _appUtil.PunchSyncStatus = true;
                // If the sync tile is missing, First throws inside the try, which lands in the
                // catch and resets the status.
                var tile = Tiles.First(t => t.AppFeature == AppFeature.SyncOfflinePunches);
                var punchesToSync = await _punchDb.GetPunchesToSync(_appSettings.OfflinePunchEmployeeId);
                if (punchesToSync != null && punchesToSync.Any())
                {
                    tile.OfflinePunchesMessage = TextHelper.GetText("Syncing");
                    tile.PunchesSyncing = true;
                    // The post is an observable, and OfflinePunchLoader, built with this view
                    // model, subscribes to it. On this path PunchSyncStatus stays true when the
                    // method returns.
                    _authenticatedHcmClient.CreateService<IOfflinePunch>().PostOfflinePunchesObservable(punchesToSync).Subscribe(new OfflinePunchLoader(this));
                }
                else
                {
                    // With nothing to sync, the flag is released at once and no toast is shown.
                    _appUtil.PunchSyncStatus = false;
                }
            }
            catch (Exception ex)
            {
                _appUtil.PunchSyncStatus = false;
                // The failure toast is marshalled to the main thread before showing, and the
                // status is already cleared so the user can tap to retry.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _toastHelper.ShowToast(TextHelper.GetText("UnsuccessfulOfflineSync"), false, true, false);
                });
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Reloads the profile picture if _appUtil.ProfilePictureUpdated is set to true
        /// </summary>
        public void ReloadProfilePictureIfUpdated()
        {
            // Going through null changes the property twice. A binding that ignores an equal value
            // still sees a change and reloads the image, even though the Url string itself is the
            // same.
            if (_appUtil.ProfilePictureUpdated)
            {
                var pictureUrl = ProfilePictureUrl;
                ProfilePictureUrl = null;
                ProfilePictureUrl = pictureUrl;
                _appUtil.ProfilePictureUpdated = false;
            }
        }

        public void UpdateChatCount()
        {
            // Copies the shared badge counter into the bound property. OnNavigatedTo does the same
            // on each visit.
            ChatMessageCount = BadgeCounterHelper.Count;
        }

        /// <summary>
        /// Called when the user has navigated to this view
        /// </summary>
        public async Task OnNavigatedTo()
        {
            _appUtil.HasAccrualsLoaded = false;

            if (_appUtil.OnLoginScreen)
            {
                _appUtil.OnLoginScreen = false;
            }

            ChatMessageCount = BadgeCounterHelper.Count;
            
            // A pending refresh reloads every tile first. Each flag below is cleared only after
            // its awaited work completes, so an exception leaves it set for the next visit.
            if (RefreshData)
            {
                await Refresh();
                RefreshData = false;
            }
            
            // fires when user navigates away then back or when returning from earned wage access web view 
            if (NavigateToWallet)
            {
                // Users with QuaviVo go on to earned wage access; everyone else goes to the
                // paycard.
                var tileClicked = _appUtil.AuthorizedAccess.HasQuaviVo 
                    ? AccessEarnedWages 
                    : ZallariaPayCard;
                // The wallet target follows the same rule as the wallet tile: users with
                // HasQuaviVo get AccessEarnedWages, all others ZallariaPayCard.
                await _walletHelper.NavigateToWalletAfterAcknowledgement(tileClicked);
                NavigateToWallet = false;
            }
            // only fires on dashboard load or when user changes clients which resets InitializeTiles
            if (InitializeTiles)
            {
                // The user profile is initialized before the tiles load, both awaited in turn.
                await InitializeUserProfile();
                await LoadAllTilesAsync();
                InitializeTiles = false;
            }
            
        }

        /// <summary>
        /// Navigates to a page that displays the time card transactions for the current period.
        /// </summary>
        public Command OnSelectLogHoursActionLink
        {
            get
            {
                // A new Command is built on every get, so each read of the property returns a
                // fresh instance.
                return new Command(async () =>
                {
                    // A session that is not valid goes to login. Otherwise the tap lock must be
                    // free before the details page opens.
                    if (!await CheckSession())
                    {
                        await NavigateToLogin();
                    }
                    else if (this.AcquireTapLock())
                    {
                        // Passes the summary stored by LoadTimeSheet, which is null if no summary
                        // has loaded yet, along with the current-period flag and the current local
                        // time.
                        var param = new Dictionary<string, object>
                        {
                            {"payPeriodTimeSheetSummary", _currentTimeSheetSummary},
                            {"currentPayPeriod", true},
                            {"processingDate", DateTime.Now}
                        };

                        try
                        {
                            await Shell.Current.GoToAsync("TimeSheetDetails", param);
                        }
                        catch (Exception ex)
                        {
                            _logger.ReportError("Error navigating to survey " + ex);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Navigates to the chat page.
        /// </summary>
        [RelayCommand]
        async Task NavigateToChat()
        {
            try
            {
                if (await CheckSession())
                {
                    await Shell.Current.GoToAsync("ChatView");
                    return;
                }
                
                // Unlike the other navigation commands here, this one calls SetOnLoginPage(false)
                // before sending the user to login.
                SetOnLoginPage(false);
                await NavigateToLogin();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                // The error is logged and shown to the user in an alert that carries the exception
                // message.
                await Application.Current.MainPage.DisplayAlert("Notification", "Error has happend while navigating to chat: \n\r" + ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Navigates to the tasks and notifications page.
        /// </summary>
        [RelayCommand]
        async Task NavigateToTasksAndNotifications()
        {
            try
            {
                if (await CheckSession())
                {
                    await Shell.Current.GoToAsync("TasksAndNotifications");
                    return;
                }

                await NavigateToLogin();
            }
            catch (Exception ex)
            {
                _logger.ReportError("Error navigationg to Tasks And Notifications: " + ex.Message);
                await Application.Current.MainPage.DisplayAlert("Notification", "Error has happend while navigating: \n\r" + ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Navigates to the Learning Management System page.
        /// </summary>
        [RelayCommand]
        private async Task NavigateToLearningManagementSystem()
        {
            try
            {
                if (await CheckSession())
                {
                    await Shell.Current.GoToAsync("AssignedCourses");
                    return;
                }
                    
                await NavigateToLogin();
            }
            catch (Exception ex)
            {
                _logger.ReportError("Error navigating to Learning Management System: " + ex.Message);
                await Application.Current.MainPage.DisplayAlert("Learning Management System", "Error has happened while navigating: \n\r" + ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Navigates to the Assistant
        /// </summary>
        [RelayCommand]
        async Task NavigateToAssistant()
        {
            try
            {
                _logger.TrackEvent("ZallariaAssistant - User Launched Assistant");
                // The assistant opens without a session check. The second argument asks Shell to
                // animate the navigation.
                await Shell.Current.GoToAsync("ZallariaAssistantView", true);
            }
            catch (Exception ex)
            {
                _logger.ReportError("Error navigationg to Assistant: " + ex.Message);
                await Application.Current.MainPage.DisplayAlert("ConversationalAssistant", "Error has happend while navigating: \n\r" + ex.Message, "Ok");
            }
        }

        /// <summary>
        /// Refreshes the selected client.
        /// </summary>
        [RelayCommand]
        async Task Refresh()
        {
            // IsRefreshing stays true for the whole refresh and is cleared on both the session and
            // the login path.
            IsRefreshing = true;
            bool hasSession = await CheckSession();
            if (hasSession)
            {
                // The feature list is rebuilt, then each tile reloads one after another, each
                // awaited before the next starts.
                var allTiles = await FeatureDataHelper.InitializeFeaturesAsync(_appUtil, _appSettings, _featureDb, _logger);
                foreach (FeatureDataModel featureToLoad in allTiles)
                {
                    await ReloadTile(featureToLoad);
                }

                IsRefreshing = false;
            }
            else
            {
                IsRefreshing = false;
                await NavigateToLogin();
            }
        }

        /// <summary>
        /// Navigates to the profile page.
        /// </summary>
        [RelayCommand]
        async Task NavigateToProfile()
        {
            try
            {
                _appUtil.OnLoginScreen = false;
                // For terminated employees and pay-documents-only users the tap does nothing at
                // all, not even a login redirect.
                if (!_appUtil.AuthorizedAccess.IsTerminatedEmployee && !_appUtil.AuthorizedAccess.HasPayDocumentsOnly)
                {
                    if (await CheckSession())
                    {
                        await Shell.Current.GoToAsync("MyProfileView");
                        return;
                    }
                    await NavigateToLogin();
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Called when a tile from the dashboard is clicked. Checks if the tile is done, error or needs to navigate
        /// </summary>
        [RelayCommand]
        async Task TappedOnTile(FeatureDataModel data)
        {
            // An errored tile retries its load instead of navigating. A tile still loading is
            // ignored, because navigation happens only when it is done or needs no data.
            if (await CheckSession())
            {
                if (data.IsError)
                {
                    await ReloadTile(data);
                    return;
                }

                if (data.IsDone || !data.ShouldLoadTileData)
                {
                    GoToFeature(data);
                }
            }
            else
            {
                _appUtil.OnLoginScreen = false;
                await NavigateToLogin();
            }
        }

        /// <summary>
        /// Reloads (loads new data) a Tiles
        /// </summary>
        /// <param name="data">A FeatureDataModel.</param>
        /// <returns>Task.</returns>
        [RelayCommand]
        public async Task ReloadTile(FeatureDataModel data)
        {
            // The two wallet tiles are not reloaded while their API error flags are set, so they
            // keep their current state.
            if (data.AppFeature == AppFeature.AccessEarnedWages && _appUtil.HasEarnedWageAccessApiError)
            {
                return;
            }
            if (data.AppFeature == AppFeature.PayCard && _appUtil.HasPaycardApiError)
            {
                return;
            }
            // Tile defaults are reset before LoadTileData loads the tile's data.
            FeatureDataModel tileData = SetTileDefaults(data);
            await LoadTileData(tileData);
        }

        /// <summary>
        /// Navigates to the correct page based on which part of the tile user clicked.
        /// </summary>
        public Command OnSelectScheduleRequestsActionLink
        {
            get
            {
                return new Command<object>(async (parameter) =>
                {
                    // Parameters that are not a FeatureDataModel are ignored. Features other than
                    // Schedule and ManageSchedule fall through the switch without navigating.
                    if (parameter is not FeatureDataModel dashboardFeature)
                        return;

                    // only supporting action link for tile with current state
                    // all options and description goes to feature page
                    switch (dashboardFeature.AppFeature)
                    {
                        case AppFeature.Schedule:
                            await Shell.Current.GoToAsync("RequestsView");
                            break;
                        case AppFeature.ManageSchedule:
                            var navigationParameters = new Dictionary<string, object>
                            {
                                {"IsNewNavigationMode", true}
                            };
                            // No WidgetPath is passed here, unlike the ManageScheduleRequests case
                            // of GoToFeature.
                            await Shell.Current.GoToAsync("ManageRequestView", navigationParameters);
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// Navigates to schedule detail page.
        /// </summary>
        public Command<object> GoToShiftDetails
        {
            get
            {
                return new Command<object>(async (selectedShift) =>
                {
                    if (selectedShift == null)
                    {
                        return;
                    }

                    try
                    {
                        // The cast throws if selectedShift is not NextShiftDetails; that lands in the catch
                        // and is only logged.
                        if (ScheduleManager.HasZallariaScheduling())
                        {
                            var shiftDetails = (NextShiftDetails)selectedShift;
                            // The formatted distance depends on the user's CalculateDistance and
                            // metric settings. It is written onto the shift before the shift is
                            // stored in _appUtil.ShiftDetails for the details page.
                            var distance = ScheduleHelper.GetShiftDistanceFormatted(
                                _appUtil.UserSettings.CalculateDistance,
                                shiftDetails.ShiftDistance,
                                _appUtil.UserSettings.CalculateDistanceMetric);
                            shiftDetails.ShiftDistanceFormated = distance;
                            _appUtil.ShiftDetails = shiftDetails;
                            _logger.TrackEvent("User Navigated to Schedule");
                            await Shell.Current.GoToAsync("ShiftDetailsView");
                        }
                        else // for V2
                        {
                            // The selected shift is not passed on this path; only the Schedule tab
                            // opens.
                            await Shell.Current.GoToAsync("//MainTabBar/Schedule");
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.ReportException(ex);
                    }
                });
            }
        }

        private async Task<UserProfile> GetRecognitionUserProfileAsync()
        {
            try
            {
                // EmployeeUid.Value throws when the selected client has no employee Uid. That is
                // caught and logged like any other exception, and null is returned.
                var result = await _recognitionHcmClient.CreateService<Shared.Services.IRecognition>()
                    .GetEmployeeProfile(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value);

                // Only a 200 status is read. Any other status, or any exception, yields null, so
                // callers must treat null as no profile.
                if (result.StatusCode == HttpStatusCode.OK)
                {
                    return await ServiceHelper<UserProfile>.ReadResponse(result);
                }

                return null;
            }
            catch (ApiException e)
            {
                _logger.ReportException(e);
                return null;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return null;
            }
        }

        /// <summary>
        /// Removes the item at the given index and inserts the same model back at that index. The
        /// order ends unchanged, while the collection sees a remove and then an add. Example: with
        /// index 3, the model at 3 is taken out and put back at 3. An index outside the list throws
        /// on the indexer before anything is removed.
        /// </summary>
        private void ForceTilesUpdate(int manageScheduleTile)
        {
            var manageScheduleModel = Tiles[manageScheduleTile];
            Tiles.RemoveAt(manageScheduleTile);
            Tiles.Insert(manageScheduleTile, manageScheduleModel);
        }
    }
}
