/*
 * Starts loading each dashboard tile by its AppFeature. LoadTileData switches on the feature,
 * builds the request from the session state held in _appUtil, and subscribes the resulting
 * observable to a loader object that is given this view model. A few cases await work inline
 * before subscribing, such as recognition tokens, schedule settings, accrual flags and feed info.
 * Errors are logged and routed to HandleError with the tile's feature.
 * LoadManageScheduleRequestTiles, run from the Schedule case, inserts or updates schedule-request
 * sub-tiles in Tiles directly after the Schedule tile, in a fixed order.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using DralaVan.Modules.AutoRun.Services;
using DralaVan.Modules.CompanyNews.Services;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.Dashboard.Loaders;
using DralaVan.Modules.Dashboard.Services;
using DralaVan.Modules.LearningManagementSystem.Services;
using DralaVan.Modules.ManageEmployees.Services;
using DralaVan.Modules.Recognition.Models;
using static DralaVan.Modules.Recognition.Services.Queries;
using DralaVan.Modules.TasksAndNotifications.Services;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Modules.TimeSheet.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ATS;
using DralaVan.Shared.Models.AutoRun;
using DralaVan.Shared.Models.CompanyNews;
using DralaVan.Shared.Models.LearningManagmentSystem;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.Services;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Reactive.Threading.Tasks;
using Platform = Microsoft.Maui.ApplicationModel.Platform;
using ICompanyEngagementService = DralaVan.Modules.CompanyEngagement.Services.ICompanyEngagementService;
using ICompanyNews = DralaVan.Modules.CompanyNews.Services.ICompanyNews;
using ITasksAndNotifications = DralaVan.Modules.TasksAndNotifications.Services.ITasksAndNotifications;

namespace DralaVan.Modules.Dashboard.ViewModels;

public partial class DashboardViewModel : ViewModelBase, ITapLock
{
    #region TILES XAML

    #region PUBLIC METHODS

    /// <summary>
    /// Load tile data
    /// </summary>
    /// <param name="data"></param>
    public async Task LoadTileData(FeatureDataModel data)
    {
        // Reading data.AppFeature on a null model throws a NullReferenceException, which the first
        // catch below handles without calling HandleError. Most cases only subscribe and return,
        // so their results and failures arrive later through the loader objects rather than
        // through these catch blocks.
        try
        {
            // Asynchronous API requests have been separated into separate classes here Dashboard/Loaders/*

            var appFeature = data.AppFeature;


            // A feature with no case here is left untouched: nothing is requested and no error is
            // raised.
            switch (appFeature)
            {

                // If the punch information is missing or was not filled from an API response, the
                // mobile punch information is requested first. Otherwise the recent punches are
                // fetched directly.
                case AppFeature.TimeCard:
                    // Punch Tile
                    if (_appUtil.PunchInformation == null || !_appUtil.PunchInformation.IsLoadedFromApiResponse)
                    {
                        // The employee identifier sent to the schedule service is derived from the
                        // selected client's EmployeeUid and ClientId by EmployeeIdHelper.NewGuid,
                        // not taken from either value as is.
                        var employeeUid = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId).ToString();
                        _authenticatedApimClient
                            .CreateService_NewtonsoftSerializer<IScheduleService>()
                            .GetMobilePunchInformationObservable(employeeUid)

                            .Subscribe(new TimePermissionsLoader(this));
                    }
                    else
                    {
                        // EmployeeUid!.Value throws InvalidOperationException when the uid is
                        // null, and the general catch below handles it.
                        _authenticatedHcmClient
                            .CreateService<ITimePunchService>()
                            .GetRecentPunches(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid!.Value)
                            .Subscribe(new TimeCardLoader(this));
                    }
                    // Set on every TimeCard load, whichever branch ran, without waiting for either
                    // subscription to produce a result.
                    _appUtil.HasActivityTypes = true;
                    break;
                case AppFeature.SyncOfflinePunches:
                    LoadOfflinePunches(null);
                    break;
                // EmployeeUid?.ToString() passes null rather than throwing when the selected
                // client has no employee uid.
                case AppFeature.Pay:
                    // Next Pay Date Tile
                    _mobileAuthHcmClient
                        .CreateService<IPayService>()
                        .GetNextPayDateObservable(_appUtil.SelectedClient.ClientId.ToString(),
                            _appUtil.SelectedClient.EmployeeUid?.ToString())
                        .Subscribe(new NextPayDateLoader(this));
                    break;
                // Builds the same request model as the PayCard case. Only the UserType (ID 2,
                // "AccessEarnedUser") and the loader that receives the response differ.
                case AppFeature.AccessEarnedWages:
                    // PayCard Tile
                    var req = new QuaviVoRequestModel
                    {
                        ZallariaUserId = _appUtil.UserInfo.UserId,
                        UniqueUserId = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId).ToString(),
                        FirstName = _appUtil.UserInfo.FirstName,
                        LastName = _appUtil.UserInfo.LastName,
                        Email = _appUtil.UserInfo.EmailAddress,
                        EmployerID = _appUtil.SelectedClient.ClientId,
                        UserType = new UserType
                        {
                            ID = 2,
                            Type = "AccessEarnedUser"
                        }
                    };

                    // QuaviVoLoader handles the access-earned-wages response; PayCard uses
                    // PayCardLoader on the same service call.
                    _mobileAuthHcmClient
                        .CreateService<IWalletService>()
                        .GetQuaviVoInformation(req)
                        .Subscribe(new QuaviVoLoader(this, _logger, _walletHelper));
                    break;
                // Same request shape as AccessEarnedWages, but with UserType ID 1,
                // "PayCardWalletUser".
                case AppFeature.PayCard:
                    // PayCardWallet Tile
                    var reqModel = new QuaviVoRequestModel
                    {
                        ZallariaUserId = _appUtil.UserInfo.UserId,
                        UniqueUserId = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId).ToString(),
                        FirstName = _appUtil.UserInfo.FirstName,
                        LastName = _appUtil.UserInfo.LastName,
                        Email = _appUtil.UserInfo.EmailAddress,
                        EmployerID = _appUtil.SelectedClient.ClientId,
                        UserType = new UserType
                        {
                            ID = 1,
                            Type = "PayCardWalletUser"
                        }
                    };

                    _mobileAuthHcmClient
                        .CreateService<IWalletService>()
                        .GetQuaviVoInformation(reqModel)
                        .Subscribe(new PayCardLoader(this, _logger, _walletHelper));
                    break;
                // The recruiting counts are keyed by the selected client and the signed-in user's
                // email address.
                case AppFeature.RecruitingSettings:
                    _mobileAuthHcmClient
                        .CreateService<IATSService>()
                        .GetATSCounts(_appUtil.SelectedClient.ClientId, _appUtil.UserInfo.EmailAddress)
                        .Subscribe(new ATSLoader(this));
                    break;
                // The order matters here. A token is ensured first, and the profile is fetched
                // only when a token exists. The query is sent only when both are present. If
                // either is still null, the case ends without a request or an error.
                case AppFeature.Recognition:
                    // Recognition Tile
                    if (_appUtil.RecognitionAuthToken == null || !await _appUtil.HasValidRecognitionSession())
                    {
                        // Regenerated when no token is stored or the stored session is no longer
                        // valid. The result may still be null, which the checks below allow for.
                        _appUtil.RecognitionAuthToken = await _recognitionTokenHelper.GenerateTokenAsync();
                    }

                    // The profile is fetched once and cached in _appUtil. Later loads reuse it
                    // while it is non-null.
                    if (_appUtil.RecognitionUserProfile == null && _appUtil.RecognitionAuthToken != null)
                    {
                        _appUtil.RecognitionUserProfile = await GetRecognitionUserProfileAsync();
                    }

                    if (_appUtil.RecognitionAuthToken != null && _appUtil.RecognitionUserProfile != null)
                    {
                        // The "s" format gives a sortable local timestamp (yyyy-MM-ddTHH:mm:ss
                        // with no offset). That timestamp bounds the query to recognitions since
                        // the user last viewed them.
                        var datetimeString = _appSettings.RecognitionsLastViewTime.ToString("s");
                        _talentApiClient
                            .SendQueryAsync<RecognitionsSinceLastLoginType>
                                (RecognitionOverviewQueries.RecognitionsSinceLastLogin(datetimeString))
                            .ToObservable()
                            .Subscribe(new RecognitionsLoader(this));
                    }

                    break;
                case AppFeature.TasksAndNotifications:
                    _mobileAuthHcmClient
                        .CreateService<ITasksAndNotifications>()
                        .GetEmployeeTasks(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid!.Value, 1)
                        .Subscribe(new TasksLoader(this));
                    break;
                // The scheduling setup runs only for users with either scheduling permission. The
                // next-shifts request further down runs for every Schedule load.
                case AppFeature.Schedule:
                    if (_appUtil.AuthorizedAccess.HasZallariaScheduling ||
                        _appUtil.AuthorizedAccess.HasZallariaSchedulingAdmin)
                    {

                        // User settings are loaded before any Can/Is check below. Feature flags
                        // are fetched only when the schedule can be loaded.
                        await ScheduleManager.LoadUserSettings();
                        if (ScheduleManager.CanLoadSchedule())
                        {
                            await ScheduleManager.GetFeatureFlags();
                        }

                        // On a failed schedule load, the Schedule tile is put into its error state
                        // and the break leaves the switch. This also skips the next-shifts and
                        // calendar requests below.
                        if (ScheduleManager.IsFailedToLoadSchedule())
                        {
                            var schedulingTile = Tiles.FirstOrDefault(x => x.AppFeature == AppFeature.Schedule);
                            schedulingTile.IsError = true;
                            schedulingTile.ErrorMessage = TextHelper.GetText("FailedToLoadSchedule");
                            schedulingTile.IsLoading = false;
                            break;
                        }

                        if (ScheduleManager.CanLoadSchedule())
                        {
                            // The scheduling tile, the manage-schedule tile and the request
                            // sub-tiles are each loaded only when the matching ScheduleManager
                            // check allows it.
                            LoadZallariaSchedulingTile(true);
                        }

                        if (ScheduleManager.CanManageSchedule())
                        {
                            await LoadManageScheduleTile(true);
                        }

                        if (ScheduleManager.CanManageRequests())
                        {
                            await LoadManageScheduleRequestTiles();
                        }
                    }

                    // Next shift(s) Tile
                    var fifteenMinutesAgo = DateTime.Now.AddMinutes(-ongoingShiftsAllowedDiff).ToString("yyyy-MM-ddTHH:mm:ss", _culture);
                    // DateTime.Today is midnight, so the window ends at midnight seven days ahead.
                    // For example, at 10:00 with a 15-minute diff, it runs from 09:45 today to
                    // 00:00 a week from today.
                    var weekFromNow = DateTime.Today.AddDays(7).ToString("yyyy-MM-ddTHH:mm:ss", _culture);

                    // When the schedule can't be loaded, the tile falls back to the user's
                    // calendar events for the same client and employee.
                    if (ScheduleManager.CanLoadSchedule())
                    {
                        ScheduleManager.GetNextShiftsDataService()
                            .GetNextShiftsData(ScheduleManager.GetSelectedClientId(), fifteenMinutesAgo, weekFromNow).Subscribe(new NextShiftsDataLoader(this));
                    }
                    else
                    {
                        _mobileAuthHcmClient
                            .CreateService<ICalendarService>()
                             .GetUserCalendarEventsObservable(ScheduleManager.GetSelectedClientId(), ScheduleManager.GetEmployeeUid()).Subscribe(new CalendarLoader(this));
                    }
                    break;
                case AppFeature.CompanyNews:
                    _mobileAuthHcmClient
                        .CreateService<ICompanyNews>()
                        .GetCompanyNewsArticles(_appUtil.SelectedClient.ClientId, 6)
                        .Subscribe(new CompanyNewsLoader(this));
                    break;
                // Uses EmployeeUid.Value, which throws InvalidOperationException when the uid is
                // null.
                case AppFeature.LMS:
                    // Learning Management System Tile
                    _authenticatedApimClient
                        .CreateService<ILitmosFunction>()
                        .GetAssignedCourseCount(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, 6)
                        .Subscribe(new AssignedCourseCountsLoader(this));

                    break;
                // Only the accrual check runs here; no further request follows in this case.
                case AppFeature.TimeOff:
                    // Time Off Tile
                    await GetHasAccruals();

                    break;
                // Every client from AuthResult.AllClients is included, not only the selected one.
                // The unapproved count is awaited before the pay-period insights for today
                // (MM-dd-yyyy) are subscribed.
                case AppFeature.ApprovePayPeriods:
                    // Manager Time Card Approvals Tile
                    var clientList = _appUtil.AuthResult.AllClients.Select(x => x.ClientId).ToList();
                    await GetUnapprovedTimeCardCount(clientList);
                    _manageEmployeeApi
                        .GetPayPeriodInsights(clientList, DateTime.Today.ToString("MM-dd-yyyy"))
                        .Subscribe(new ManageTimeCardApprovalsLoader(this));

                    _appUtil.HasActivityTypes = true;
                    break;
                case AppFeature.ApproveTimeOffRequest:
                    // Manager Time Off Requests Tile
                    await GetHasAccruals();
                    // Client IDs are gathered as strings and then parsed back to ints for both
                    // request shapes.
                    var clientIdList = new List<string>();

                    foreach (var client in _appUtil.AuthResult.AllClients)
                    {
                        clientIdList.Add(client.ClientId.ToString());
                    }

                    // With accruals, only the pending-request count is requested. Without them,
                    // the full manager request list is fetched with a different loader.
                    if (_appUtil.HasAccruals)
                    {
                        var intList = clientIdList.Select(int.Parse).ToList();

                        _timeOffServiceApi.GetPendingTimeOffRequestsCountForManagerObervable(intList).Subscribe(new ManagerTimeOffLoader(this));
                    }
                    else
                    {
                        var newTimeOffObj = new GetTimeOffRequestObject(clientIdList.Select(int.Parse).ToArray());
                        _timeOffAuthApi.GetManagerTimeOffRequests(newTimeOffObj).Subscribe(new ManageTimeOffLoader(this));
                    }

                    break;
                case AppFeature.AutoRun:
                    _authenticatedApimClient
                         .CreateService<INextAutoRunService>()
                         .GetNextAutoRunsObservable(_appUtil.SelectedClient.ClientId)
                         .Subscribe(new NextAutoRunLoader(this));
                    break;
                // The time-sheet summary is requested for the current date, formatted by
                // DateTimeHelper.Get_enUS_DateString.
                case AppFeature.TimeSheet:
                    // Timesheet Tile
                    _mobileAuthHcmClient
                        .CreateService<ITimeSheet>()
                        .GetEmployeeTimeSheetSummaryObservable(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value, DateTimeHelper.Get_enUS_DateString(DateTime.Now))
                        .Subscribe(new TimeSheetLoader(this));
                    break;
                case AppFeature.EngageFeeds:
                    // Company Engagement Tile
                    if (_appUtil.FeedData == null)
                    {
                        await GetFeedInfo();
                    }

                    if (_appUtil.FeedData != null)
                    {
                        _authenticatedApimClient
                            .CreateService<ICompanyEngagementService>()
                            .GetFeeds(_appUtil.SelectedClient.ClientId, _appUtil.FeedData.FeedId, 1, 10, true)
                            .Subscribe(new CompanyEngagementLoader(this));
                    }
                    else
                    {
                        // The client ID is logged with the event, and the tile is marked as failed
                        // with no exception attached.
                        _logger.TrackEvent("Error retrieving FeedInfo",
                            new Dictionary<string, string>
                            {
                                { "feedClientId", $"{_appUtil.SelectedClient.ClientId}" }
                            });
                        HandleError(AppFeature.EngageFeeds, null);
                    }

                    break;

            }
        }
        catch (NullReferenceException nre)
        {
            // With no model there is no feature to mark as failed, so the error is only reported
            // along with the session state.
            if (data == null)
            {
                _logger.ReportError("FeatureDataModel is NULL! Valid session: " + _appUtil.IsValidSession + ", IsError state: true" +
                                        nre.Message);

            }
            else
            {
                _logger.ReportException(nre);
                HandleError(data.AppFeature, nre);
            }
        }
        catch (Exception ex)
        {
            // Any other exception, including InvalidOperationException from a missing EmployeeUid,
            // is tracked, reported and shown on the tile for this feature.
            _logger.TrackEvent("Tile loading exception");
            _logger.ReportException(ex);
            HandleError(data.AppFeature, ex);
        }
    }
    #endregion


    /// <summary>
    /// Places the schedule-request tiles after the Schedule tile, in this order: a
    /// "ManageScheduleRequests" header, pick up, trade, cover, drop, then open shifts. Tiles that
    /// already exist are not inserted again, so calling this on every Schedule load does not create
    /// duplicates.
    /// </summary>
    private async Task LoadManageScheduleRequestTiles()
    {
        try
        {
            // When the counts call fails, requestModel stays an empty list and the sub-tiles are
            // still built from it.
            var resp = await ScheduleManager.GetTalvivanService().GetRequestsCount();

            var requestModel =
            new List<RequestCountModel>();
            var canAddEditSchedule = ScheduleManager.HasPermission("SchedulingAddEdit");
            if (resp.IsSuccessStatusCode)
            {
                requestModel =
                    await ServiceHelper<List<RequestCountModel>>.ReadResponse(resp);


            }

            // Retrieve index of schedule tile
            var scheduleIndex = Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.Schedule));

            // Exit if we can't find the schedule tile in the dashboard.
            if (scheduleIndex == -1)
            {
                return;
            }

            // Retrieve index of open shift tile
            var openShiftIndex = Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.OpenShifts));


            // Retrieve index of request scheduling tile (the one inserted below is found by its description)
            var scheduleRequestIndex = Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.ScheduleRequests || p.Description == "ManageScheduleRequests"));
            // tileIndex is the offset from scheduleIndex at which the next sub-tile goes. It is 1
            // when the header tile already exists and scheduleIndex has been moved onto it, and 2
            // after a new header has been inserted.
            int tileIndex = 1;
            if (scheduleRequestIndex == -1)
            {
                var scheduleIndividualModel = new FeatureDataModel
                {
                    AppFeature = AppFeature.ManageSchedule,
                    Title = TextHelper.GetText("ScheduleRequests"),
                    ImageName = "calendar_tile",
                    Description = "ManageScheduleRequests",
                    IsLoading = false
                };

                // The new tile is tagged ManageSchedule (its tap opens the requests); a later run
                // finds it by its description.
                Tiles.Insert(scheduleIndex + 1, scheduleIndividualModel);
                // Example: with Schedule at 3, the header is inserted at 4 and the first sub-tile
                // goes at 3 + 2 = 5.
                tileIndex = 2;
            }
            else
            {
                // The existing header tile is updated in place rather than replaced.
                Tiles[scheduleRequestIndex].ScheduleRequestsActionLink = TextHelper.GetText("ScheduleRequests");
                Tiles[scheduleRequestIndex].CustomActionLinkImage = "calendar_tile";
                Tiles[scheduleRequestIndex].Description = "ManageScheduleRequests";
                Tiles[scheduleRequestIndex].IsLoading = false;
                // Example: with Schedule at 3 and the header found at 4, scheduleIndex becomes 4,
                // and the first sub-tile goes at 4 + 1 = 5, the same place as in the insert
                // branch. This relies on the header sitting directly after the Schedule tile.
                scheduleIndex += 1;
                // Called with the header's index after its properties have been changed in place.
                ForceTilesUpdate(scheduleRequestIndex);
            }

            // Retrieve indexes of open / pickup / etc tiles
            var tradeIndex = Tiles.IndexOf(Tiles.FirstOrDefault(x => x.Description == "Trade"));
            var coverIndex =
                Tiles.IndexOf(Tiles.FirstOrDefault(x => x.Description == "Cover"));
            var dropIndex = Tiles.IndexOf(Tiles.FirstOrDefault(x => x.Description == "Drop"));
            var pickUpIndex =
                Tiles.IndexOf(Tiles.FirstOrDefault(x => x.Description == "Pick Up"));

            // Retrieve schedule request tiles
            var tradeTile = tradeIndex != -1 ? Tiles.FirstOrDefault(x => x.Description == "Trade") : null;
            var coverTile = coverIndex != -1 ? Tiles.FirstOrDefault(x => x.Description == "Cover") : null;
            var dropTile = dropIndex != -1 ? Tiles.FirstOrDefault(x => x.Description == "Drop") : null;
            var pickUpTile = pickUpIndex != -1 ? Tiles.FirstOrDefault(x => x.Description == "Pick Up") : null;

            // The pick-up tile is always built. Trade, cover and drop are built only when the
            // matching user setting is exactly true, so a null setting counts as off.
            pickUpTile = GetSubTileModel(pickUpTile, requestModel, "PickUpOpenShiftRequestsCount", "ShiftPickUpRequests");

            if (ScheduleManager.GetUserSettings().EmployeesCanTradeShifts == true)
            {
                tradeTile = GetSubTileModel(tradeTile, requestModel, "TradeRequestsCount", "ShiftTradeRequests");
            }

            if (ScheduleManager.GetUserSettings().EmployeesCanCoverShifts == true)
            {
                coverTile = GetSubTileModel(coverTile, requestModel, "CoverRequestsCount", "ShiftCoverRequests");
            }

            if (ScheduleManager.GetUserSettings().EmployeeCanDropShifts == true)
            {
                dropTile = GetSubTileModel(dropTile, requestModel, "DropRequestsCount", "ShiftDropRequests");
            }


            // A tile is inserted only if it was built and was not already in Tiles. The
            // post-increment keeps the order pick up, trade, cover, drop. Example: if only pick up
            // and drop are new, with scheduleIndex 4 and tileIndex 1, they land at 5 and 6.
            if (pickUpTile != null && pickUpIndex == -1)
                Tiles.Insert(scheduleIndex + tileIndex++, pickUpTile);
            if (tradeTile != null && tradeIndex == -1)
                Tiles.Insert(scheduleIndex + tileIndex++, tradeTile);
            if (coverTile != null && coverIndex == -1)
                Tiles.Insert(scheduleIndex + tileIndex++, coverTile);
            if (dropTile != null && dropIndex == -1)
                Tiles.Insert(scheduleIndex + tileIndex++, dropTile);
            // The open-shift tile is added only when none exists and the user has the
            // SchedulingAddEdit permission. It takes the slot after the last inserted sub-tile.
            if (openShiftIndex == -1 & canAddEditSchedule)
            {
                var openShiftModel = await GetOpenShiftTile(null);
                Tiles.Insert(scheduleIndex + tileIndex, openShiftModel);
            }
        }
        catch (Exception ex)
        {
            // Errors are only reported. Any tiles inserted before the failure stay in Tiles.
            _logger.ReportException(ex);
        }
    }
    #endregion


}
