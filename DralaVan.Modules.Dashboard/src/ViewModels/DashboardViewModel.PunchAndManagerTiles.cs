/*
 * Fills the dashboard's tiles from data fetched elsewhere: time card punches, the manager's
 * time-off requests, time card approvals, the company engagement feed and recognitions. Each Load
 * method finds its tile in Tiles by AppFeature, sets the loading, error and done flags, and writes
 * localized text rows. It also stores the data in shared _appUtil state, and every Load method
 * except LoadPunches then calls DeepLinkToFeature. Punch state is shared through
 * _appUtil.LastPunch, LastPunchOnHome and LastPunchCreatedTimeOnDevice plus the RecentPunch
 * property. Punch reuses FormatPunchData, SetPunchStatus and SetPunchButtonStatus to refresh the
 * tile after a quick punch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Maui.Devices.Sensors;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Messages;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Interfaces;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.ManageEmployees.Services;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.Models.Recognition;
using TextHelper = DralaVan.Modules.Dashboard.Helpers.TextHelper;

namespace DralaVan.Modules.Dashboard.ViewModels
{
    public partial class DashboardViewModel : ViewModelBase, ITapLock
    {
        #region TimeCard

        /// <summary>
        /// Wraps each server punch in a PunchDisplay and marks the TimeCard tile done. First throws
        /// if no TimeCard tile exists in Tiles. The flags are set just before the check below, so
        /// the punch widget is set up whenever the user has mobile punch access.
        /// </summary>
        public void LoadPunches(System.Collections.Generic.List<Punch> data)
        {
            var punches = data.Select(p => new PunchDisplay(p, _logger, _appUtil)).ToList();
            var tile = Tiles.First(t => t.AppFeature == AppFeature.TimeCard);

            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;
            tile.ShowPunchWidget = _appUtil.PunchInformation.HasMobileAccess;
            tile.HasAddPayItemVisible = _appUtil.PunchInformation.HasPayItems;

            if (_appUtil.PunchInformation.HasMobileAccess && tile.IsLoading == false && tile.IsError == false && tile.IsDone == true)
            {
                // FormatPunchData must run before SetPunchStatus, because it sets RecentPunch,
                // which SetPunchStatus reads to pick the status icon.
                InitializePunches(punches, tile);
                tile.PunchRow1 = FormatPunchData(data);
                SetPunchButtonStatus(tile);
                SetPunchStatus(tile);

                // The session is checked on every tap, not once at load, so a session that expired
                // while the dashboard stayed open leads to the login page instead of a punch
                // attempt.
                tile.ButtonCommand1 = new Command(async () =>
                {
                    _logger.TrackEvent("User clicked Punch Button");

                    if (await CheckSession())
                    {
                        await Punch(tile);
                    }
                    else
                    {
                        await NavigateToLogin();
                    }
                });
            }

            // Assigned whether or not the user has mobile access; HasAddPayItemVisible above
            // controls whether the tile shows it.
            tile.AddPayItemCommand = new Command(async () =>
            {
                await Shell.Current.GoToAsync("AddPayItem");
            });
        }

        /// <summary>
        /// Builds the tile's first punch row from two sources: the server list in data, and the
        /// punch just created on the device in _appUtil.LastPunch. It returns null when the user
        /// has no mobile access. When there is no local punch, or the last one was restricted, the
        /// newest server punch is shown as "status, date, time". Punch calls this with no data, so
        /// after a quick punch the local-punch branches below are used.
        /// </summary>
        private string FormatPunchData(System.Collections.Generic.List<Punch> data = null)
        {
            if (_appUtil.PunchInformation.HasMobileAccess)
            {
                if (_appUtil.LastPunch == null || _appUtil.PunchWasRestricted)
                {
                    if (data != null && data.Any())
                    {
                        // Ordering by PunchDateTime descending and taking First picks the newest
                        // punch. data was checked for Any just above, so First cannot throw here.
                        var punch = data.Select(p => new PunchDisplay(p, _logger, _appUtil)).ToList().OrderByDescending(p => p.PunchDateTime).First();
                        RecentPunch = punch.PunchModel;
                        return (TextHelper.GetText(RecentPunch.Status) + ", " + punch.PunchDate.TrimStart() + ", " + punch.PunchTime);
                    }
                    return TextHelper.GetText("NoPunchesMessage");
                }
                else
                {
                    if (data != null && data.Any())
                    {
                        var apiPunch = data.Select(p => new PunchDisplay(p, _logger, _appUtil)).ToList().OrderByDescending(p => p.PunchDateTime).First();
                        // If the server's newest punch is later than the one remembered on the
                        // home tile, the server has caught up. For example, home 08:00 and server
                        // 12:05: the server punch is shown, becomes the new baseline, and
                        // LastPunch is cleared so later calls take the first branch.
                        if (Convert.ToDateTime(_appUtil.LastPunchOnHome.DateTime) < Convert.ToDateTime(apiPunch.PunchModel.DateTime))
                        {
                            _appUtil.LastPunchOnHome = apiPunch.PunchModel;
                            _appUtil.LastPunch = null;

                            RecentPunch = apiPunch.PunchModel;
                            return (TextHelper.GetText(RecentPunch.Status) + ", " + apiPunch.PunchDate.TrimStart() + ", " + apiPunch.PunchTime);
                        }
                        else
                        {
                            // The server has nothing newer than the local punch, so the local
                            // LastPunch is shown as created. The TimeCard feature is flagged with
                            // ShouldRefreshTile because the server data does not include this
                            // punch yet.
                            RecentPunch = _appUtil?.LastPunch;
                            _appUtil.Features.First(f => f.AppFeature == AppFeature.TimeCard).ShouldRefreshTile = true;
                            var punch = new PunchDisplay(_appUtil.LastPunch, _logger, _appUtil);

                            // A local punch whose display date is blank or whitespace is shown
                            // only as pending.
                            if (string.IsNullOrWhiteSpace(punch.PunchDate))
                            {
                                return TextHelper.GetText("Pending");
                            }
                            else
                            {
                                // When the display date equals the localized "Today" text,
                                // PunchDateNow is used instead, and PunchDate is used on other
                                // days.
                                if (punch.PunchDate.TrimStart() == TextHelper.GetText("Today"))
                                {
                                    return (TextHelper.GetText("PunchCreated") + ", " + punch.PunchDateNow.TrimStart());
                                }
                                else
                                {
                                    return (TextHelper.GetText("PunchCreated") + ", " + punch.PunchDate.TrimStart());
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same local-punch display as above, used when no server list was passed,
                        // which includes the call from Punch after a successful quick punch.
                        RecentPunch = _appUtil?.LastPunch;
                        _appUtil.Features.First(f => f.AppFeature == AppFeature.TimeCard).ShouldRefreshTile = true;
                        var punch = new PunchDisplay(_appUtil.LastPunch, _logger, _appUtil);

                        if (string.IsNullOrWhiteSpace(punch.PunchDate))
                        {
                            return TextHelper.GetText("Pending");
                        }
                        else
                        {
                            if (punch.PunchDate.TrimStart() == TextHelper.GetText("Today"))
                            {
                                return (TextHelper.GetText("PunchCreated") + ", " + punch.PunchDateNow.TrimStart());
                            }
                            else
                            {
                                return (TextHelper.GetText("PunchCreated") + ", " + punch.PunchDate.TrimStart());
                            }
                        }
                    }
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Disables the punch button for PunchInterval seconds after a punch made on this device,
        /// counting from LastPunchCreatedTimeOnDevice. DateTime.MinValue means no punch was made on
        /// this device, and then the button is enabled at once. The cooldown applies only when a
        /// stored location exists.
        /// </summary>
        private void SetPunchButtonStatus(FeatureDataModel tile)
        {
            if (_appUtil.LastPunchCreatedTimeOnDevice > DateTime.MinValue)
            {
                var totalSecs = (DateTime.Now - _appUtil.LastPunchCreatedTimeOnDevice).TotalSeconds;

                if (totalSecs < PunchInterval && _appUtil.StoredLocation != null)
                {
                    //disable button
                    tile.PunchButtonText = TextHelper.GetText("PunchSubmitted");
                    tile.IsPunchEnabled = false;
                    // Remaining seconds may be fractional. For example, if PunchInterval were 60
                    // and the punch was 44.6 s ago, 15.4 remains, and the button re-enables on the
                    // 16th tick, when the value reaches -0.6.
                    var timerDuration = PunchInterval - totalSecs;
                    var timer = Application.Current.Dispatcher.CreateTimer();

                    timer.Interval = TimeSpan.FromSeconds(1);
                    // Runs on the dispatcher once per second, decrementing the remaining time
                    // until it reaches zero or less, then stops and restores the "CreatePunch"
                    // text. Any exception stops the timer and leaves the button disabled.
                    timer.Tick += (sender, e) =>
                    {
                        try
                        {
                            timerDuration -= 1;

                            if (timerDuration <= 0)
                            {
                                timer.Stop();
                                tile.PunchButtonText = TextHelper.GetText("CreatePunch");
                                tile.IsPunchEnabled = true;
                            }
                        }
                        catch
                        {
                            timer.Stop();
                        }
                    };
                    timer.Start();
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
        /// Maps RecentPunch.Status to an image name. Only the exact strings "In" and "Out" get
        /// their own icons; any other status, or no recent punch, shows punch_pending.
        /// </summary>
        private void SetPunchStatus(FeatureDataModel tile)
        {
            if (RecentPunch != null)
            {
                switch (RecentPunch.Status)
                {
                    case "In":
                        tile.ImagePunchStatus = "punch_in";
                        break;

                    case "Out":
                        tile.ImagePunchStatus = "punch_out";
                        break;

                    default:
                        tile.ImagePunchStatus = "punch_pending";
                        break;
                }
            }
            else //no recent punch
            {
                tile.ImagePunchStatus = "punch_pending";
            }
        }

        /// <summary>
        /// Checks location permission and toggles location tracking before looking at
        /// IsPunchEnabled, so this happens even while the button is in its cooldown. When the
        /// button is disabled, nothing else runs.
        /// </summary>
        private async Task Punch(FeatureDataModel tile)
        {
            var locationPermissionsEnabled = await _permissionsHelper.CheckLocationPermissions();

            if (locationPermissionsEnabled)
                await _locationHelper.ToggleLocationTracking();

            if (tile.IsPunchEnabled)
            {
                // Detailed punch users always go to the DetailedPunch page and no punch is created
                // here; a navigation failure hides the indicator, logs the error and shows a
                // toast.
                if (_appUtil.PunchInformation.HasDetailedPunch)
                {
                    try
                    {
                        _activityIndicator.ShowActivityIndicator();

                        await Shell.Current.GoToAsync("DetailedPunch");

                        _activityIndicator.HideActivityIndicator();
                    }
                    catch (Exception ex)
                    {
                        _activityIndicator.HideActivityIndicator();
                        _logger.ReportError("Error navigating to DetailedPunch " + ex);
                        _toastHelper.ShowToast(TextHelper.GetText("SomethingWrong"), false);
                    }
                }
                else
                {
                    _activityIndicator.ShowActivityIndicator();

                    // Quick punch checks run in order: meal attestation first, then pay item
                    // attestation when the user has pay items or any pay-item add/edit permission.
                    // Either one navigates away and returns early, so no punch is created from the
                    // tile.
                    if (_appUtil.PunchInformation.HasMealAttestation)
                    {
                        _logger.TrackEvent("Opened meal attestation for quick punch.");
                        await Shell.Current.GoToAsync("MealAttestation");
                        _activityIndicator.HideActivityIndicator();
                        return;
                    }
                    else if (_appUtil.PunchInformation.HasPayItemAttestation && (_appUtil.PunchInformation.HasPayItems || _appUtil.AuthorizedAccess.HasAddEditDeletePayItem || _appUtil.AuthorizedAccess.HasAddUnitPayItem))
                    {
                        _logger.TrackEvent("Opened punch payitem attestation for quick punch.");
                        await Shell.Current.GoToAsync("PunchPayItemAttestation");
                        _activityIndicator.HideActivityIndicator();
                        return;
                    }

                    // On success the row text is rebuilt with no server data, so FormatPunchData
                    // shows the local LastPunch. The status icon is set after FormatPunchData has
                    // updated RecentPunch, and the button is then put into its cooldown.
                    if (await _punchHelper.TryCreatePunch(""))
                    {
                        tile.PunchRow1 = FormatPunchData();
                        SetPunchStatus(tile);
                        SetPunchButtonStatus(tile);
                    }
                    else
                    {
                        //check if client has survey attestation
                        if (_appUtil.LastPunchResponse?.AttestationResponse?.AttestationSurvey != null)
                        {
                            try
                            {
                                _logger.TrackEvent("Opened punch survey for quick punch.");
                                await Shell.Current.GoToAsync("PunchSurvey");
                            }
                            catch (Exception ex)
                            {
                                _logger.ReportError("Error navigating to survey " + ex);
                                _toastHelper.ShowToast(TextHelper.GetText("SomethingWrong"), false);
                            }
                        }
                    }

                    _activityIndicator.HideActivityIndicator();
                }
            }
        }

        /// <summary>
        /// Stores the punches newest first in RecentPunches, using an empty list for null input,
        /// and sets HasPunchesData. Only when no local punch is pending does the newest server
        /// punch become LastPunchOnHome, the baseline FormatPunchData compares against later.
        /// Exceptions are logged and an alert is shown without awaiting it.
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

                if (HasPunchesData && _appUtil.LastPunch == null)
                {
                    _appUtil.LastPunchOnHome = RecentPunches.First().PunchModel;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
            }
        }

        #endregion

        #region TimeOff

        /// <summary>
        /// Counts requests whose StatusCode is exactly "Pending". For example, three requests with
        /// two pending show "2" followed by the localized "Pending" text; zero pending, or a null
        /// or empty list, shows "NoPendingRequests". The list is stored in _appUtil even when it is
        /// null.
        /// </summary>
        public void LoadManageTimeOffData(List<ManageTimeOffRequest> data)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.ApproveTimeOffRequest);

            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            if (data != null && data.Any())
            {
                var totalPendingCount = data.Where(r => r.StatusCode == "Pending").Count();

                if (totalPendingCount > 0)
                {
                    tile.DataRow1 = $"{totalPendingCount} {TextHelper.GetText("Pending")}";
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

            _appUtil.ManageTimeOffRequests = data;

            DeepLinkToFeature(AppFeature.ApproveTimeOffRequest);
        }

        /// <summary>
        /// Sets the same approve time-off tile from a count computed elsewhere instead of from the
        /// request list; any count of zero or less shows "NoPendingRequests".
        /// </summary>
        public void LoadTimeOffForManagerData(int pendingcount)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.ApproveTimeOffRequest);

            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            if (pendingcount > 0)
            {
                tile.DataRow1 = $"{pendingcount} {TextHelper.GetText("Pending")}";
            }
            else
            {
                tile.DataRow1 = TextHelper.GetText("NoPendingRequests");
            }

            DeepLinkToFeature(AppFeature.ApproveTimeOffRequest);
        }

        #endregion

        #region ManageTimeCardApprovals
        /// <summary>
        /// Stores the unapproved time card count only when the response is a success, so a failed
        /// call leaves the previous _appUtil value in place. LoadManageTimeCardApprovalsData reads
        /// that value for DataRow5, so it shows current data only if this has completed first.
        /// </summary>
        private async Task GetUnapprovedTimeCardCount(List<int> clientIds)
        {
            // get the unapproved time card count
            HttpResponseMessage unapprovedTimeCardsCountResponse = await _manageEmployeeApi.GetUnapprovedTimeCardsCount(clientIds);
            if (unapprovedTimeCardsCountResponse.IsSuccessStatusCode)
            {
                _appUtil.EmployeesCountWithIsTimeCardUnapproved = await ServiceHelper<int>.ReadResponse(unapprovedTimeCardsCountResponse);
            }
        }

        /// <summary>
        /// Each count gets its own row, empty for zero, singular text for one and plural text above
        /// one. For example, one critical and three noncritical exceptions give an empty DataRow1,
        /// "1 CriticalException" text in DataRow1Part2 and "3 NonCriticalExceptions" text in
        /// DataRow2. When there are no critical or noncritical exceptions, DataRow1 shows
        /// "NoExceptions".
        /// </summary>
        public void LoadManageTimeCardApprovalsData(PayPeriodInsightsSummary emp)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.ApprovePayPeriods);

            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            if (emp != null)
            {
                int hasTotalExceptions = 0;
                var hasMissedPunchRequests = emp.EmployeesCountWithMissedPunchRequests;
                var hasCriticalExceptions = emp.EmployeesCountWithCriticalExceptions;
                var hasNonCriticalExceptions = emp.EmployeesCountWithNonCriticalExceptions;
                var hasTimeCardsWithGeoLocationRestrictions = emp.EmployeesCountWithTimeCardsWithGeoLocationRestrictions;
                var hasUnapprovedTimeCard = _appUtil.EmployeesCountWithIsTimeCardUnapproved;
                hasTotalExceptions = hasCriticalExceptions + hasNonCriticalExceptions;
                tile.DataRow1 = hasTotalExceptions != 0 ? string.Empty : TextHelper.GetText("NoExceptions") ?? string.Empty;
                tile.DataRow1Part2 = hasCriticalExceptions == 0 ? string.Empty : hasCriticalExceptions > 1 ? $"{hasCriticalExceptions} {TextHelper.GetText("CriticalExceptions")}" : $"{hasCriticalExceptions} {TextHelper.GetText("CriticalException")}";
                tile.DataRow2 = hasNonCriticalExceptions == 0 ? string.Empty : hasNonCriticalExceptions > 1 ? $"{hasNonCriticalExceptions} {TextHelper.GetText("NonCriticalExceptions")}" : $"{hasNonCriticalExceptions} {TextHelper.GetText("NonCriticalException")}";
                tile.DataRow3 = hasMissedPunchRequests == 0 ? string.Empty : hasMissedPunchRequests > 1 ? $"{hasMissedPunchRequests} {TextHelper.GetText("MissedPunchRequests")}" : $"{hasMissedPunchRequests} {TextHelper.GetText("MissedPunchRequest")}";
                tile.DataRow4 = hasTimeCardsWithGeoLocationRestrictions == 0 ? string.Empty : hasTimeCardsWithGeoLocationRestrictions > 1 ? $"{hasTimeCardsWithGeoLocationRestrictions} {TextHelper.GetText("PunchLocationRestrictions")}" : $"{hasTimeCardsWithGeoLocationRestrictions} {TextHelper.GetText("PunchLocationRestriction")}";
                // Unlike the rows above, a zero unapproved count shows the "NoApprovalsNeeded"
                // text instead of an empty row.
                tile.DataRow5 = hasUnapprovedTimeCard != 0 ? hasUnapprovedTimeCard > 1 ? $"{hasUnapprovedTimeCard} {TextHelper.GetText("ApprovalsNeeded")}" : $"{hasUnapprovedTimeCard} {TextHelper.GetText("ApprovalNeeded")}" : TextHelper.GetText("NoApprovalsNeeded") ?? string.Empty;
            }
            else
            {
                // With no summary only DataRow1 is set, so rows two to five keep whatever text an
                // earlier load left in them.
                tile.DataRow1 = TextHelper.GetText("NoPendingRequests");
            }

            _appUtil.PayPeriodInsightsSummary = emp;

            DeepLinkToFeature(AppFeature.ApprovePayPeriods);
        }
        #endregion

        #region CompanyEngagement

        /// <summary>
        /// Posts created after the stored CompanyEngagementLastViewTime count as unread. Null data
        /// or null Posts puts the tile into its error state; any exception is only logged, and
        /// DeepLinkToFeature is skipped if it was thrown before that call.
        /// </summary>
        public async Task LoadCompanyEngagementData(FeedPosts data)
        {
            try
            {
                var tile = Tiles.First(t => t.AppFeature == AppFeature.EngageFeeds);
                if (data != null && data.Posts != null)
                {
                    tile.IsLoading = false;
                    tile.IsError = false;
                    tile.ShouldLoadTileData = true;
                    _appUtil.FeedPosts = data;

                    var unreadCount = data.Posts.Where(x => x.CreatedOn > _appSettings.CompanyEngagementLastViewTime)?.ToList().Count ?? 0;

                    // The tile text is capped but the stored count is not. For example, 14 unread
                    // posts show "10+" with the plural text, while UnreadFeedPostsCount and the
                    // badge get 14. The feed-count message is sent only when there is at least one
                    // unread post.
                    if (unreadCount >= 1)
                    {
                        if (unreadCount == 1)
                        {
                            tile.DataRow1 = $"{unreadCount} {TextHelper.GetText("NewPost")}";

                        }
                        else if (unreadCount < 10)
                        {
                            tile.DataRow1 = $"{unreadCount} {TextHelper.GetText("NewPosts")}";
                        }
                        else
                        {
                            tile.DataRow1 = $"10+ {TextHelper.GetText("NewPosts")}";
                        }
                        _appUtil.UnreadFeedPostsCount = unreadCount;
                        EngageBadgeCounterHelper.SetCount(unreadCount);
                        WeakReferenceMessenger.Default.Send(new UpdateFeedPostsCountMessage("UpdateFeedPostsCount"));
                    }
                    else //have no unread(not loaded) posts
                    {
                        tile.DataRow1 = TextHelper.GetText("NoNewPosts");
                        _appUtil.UnreadFeedPostsCount = 0;
                        EngageBadgeCounterHelper.SetCount(0);
                    }
                    // Celebrations are loaded only for users allowed to create birthday or
                    // anniversary posts. Their line is appended after a blank line only when the
                    // settings loaded, the widget is enabled and today's count is above zero.
                    if (_appUtil.AuthorizedAccess.HasCreateEngageBirthdayPosts || _appUtil.AuthorizedAccess.HasCreateEngageAnniversaryPosts)
                    {
                        string hasCelebrationsToday = null;
                        await LoadCelebrationsSettings();

                        if (_appUtil.HasCelebrationSettingsLoaded && (_appUtil?.CelebrationSettings?.ShowCelebrationsWidget ?? false) && _appUtil?.CelebrationSettings?.TodaysCelebrationCount > 0)
                        {
                            hasCelebrationsToday = $"{_appUtil?.CelebrationSettings?.TodaysCelebrationCount} {TextHelper.GetText("CelebrationsToday")}";
                        }
                        else
                        {
                            hasCelebrationsToday = null;
                        }

                        if (hasCelebrationsToday != null)
                        {
                            tile.DataRow1 = tile.DataRow1 + "\n\n" + hasCelebrationsToday;
                        }
                    }

                    // IsDone is set only after the awaited celebration settings, so the tile is
                    // not marked done while that load is still running.
                    tile.IsDone = true;
                }
                else
                {
                    tile.IsError = true;
                    tile.IsLoading = false;
                    tile.IsDone = false;
                }
                DeepLinkToFeature(AppFeature.EngageFeeds);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        #endregion

        #region Recognition

        /// <summary>
        /// Shows the recognition count, capped in the text at "50+"; 1 uses the singular text, 2 to
        /// 49 the exact number with the plural text, and zero or less shows "NoNewRecognitions".
        /// </summary>
        public void LoadRecognitionsData(int newRecognitionsCount)
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.Recognition);

            tile.IsLoading = false;
            tile.IsError = false;
            tile.IsDone = true;

            if (newRecognitionsCount >= 1)
            {
                if (newRecognitionsCount == 1)
                {
                    tile.DataRow1 = $"{newRecognitionsCount} {TextHelper.GetText("NewRecognition")}";
                }
                else if (newRecognitionsCount < 50)
                {
                    tile.DataRow1 = $"{newRecognitionsCount} {TextHelper.GetText("NewRecognitions")}";
                }
                else
                {
                    tile.DataRow1 = $"50+ {TextHelper.GetText("NewRecognitions")}";
                }
            }
            else
            {
                tile.DataRow1 = TextHelper.GetText("NoNewRecognitions");
            }

            // The shared Recognitions value is cleared on every load, whatever the count.
            _appUtil.Recognitions = null;

            DeepLinkToFeature(AppFeature.Recognition);
        }

        #endregion
    }
}
