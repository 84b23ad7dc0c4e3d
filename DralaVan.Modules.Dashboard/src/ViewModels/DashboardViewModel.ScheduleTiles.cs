/*
 * Fills the dashboard's schedule-related tiles in the shared Tiles collection, using data cached
 * on _appUtil or fetched through ScheduleManager. The next-shift widget on the Schedule tile can
 * be filled from two sources. LoadCalendar reads generic calendar events, and LoadNextShiftData
 * reads published shifts from the next-shift data. Both use GetShiftInterval to label the shift as
 * ongoing or next. LoadManageScheduleTile places the Manage Schedule tile directly after the
 * Schedule tile and the Open Shifts subtile after that. The open shift count comes from a two-week
 * window starting at the user's configured week start. Other methods update request subtiles,
 * refill tiles from cached app data, or reset a tile to its loading state.
 */
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Dashboard.Helpers;
using DralaVan.Modules.ManageEmployees.Models;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Globalization;
using TextHelper = DralaVan.Modules.Dashboard.Helpers.TextHelper;
using static DralaVan.Modules.Dashboard.Messages.AppDataExtensions;

namespace DralaVan.Modules.Dashboard.ViewModels;

public partial class DashboardViewModel : ViewModelBase, ITapLock
{
    /// <summary>
    /// Load calendar widget with the next shift
    /// </summary>
    public void LoadCalendar(List<UserCalendarEventModel> events)
    {
        // First throws if no Schedule tile exists, so this must run only after the Schedule tile
        // has been added to Tiles.
        var eventTile = Tiles.First(t => t.AppFeature == AppFeature.Schedule);
        eventTile.IsLoading = false;
        eventTile.IsError = false;
        eventTile.IsDone = true;
        eventTile.ShowScheduleWidget = true;
        // Only events whose type is exactly "Shift" count. The filtered list replaces
        // _appUtil.MySchedule, and an empty list is stored when there are none.
        var shifts = events
            .Where(e => e.EventType == "Shift")
            .ToList();
        _appUtil.MySchedule = events != null && shifts.Any() ? shifts.ToList() : new List<UserCalendarEventModel>();

        var currentDateTime = DateTime.Now;
        UserCalendarEventModel? nextUserCalendarEvent = null;

        // The first shift in list order that qualifies wins, so the result depends on the order
        // the events arrive in. A shift qualifies if it started less than ongoingShiftsAllowedDiff
        // minutes ago or starts later. It must also start before midnight seven days from today.
        foreach (var item in shifts)
        {
            var startDateTime = item.StartTime;
            var difference = startDateTime - currentDateTime;
            var totalMinutesDifference = difference.TotalMinutes;

            var dayAfterNextWeek = DateTime.Today.AddDays(7);

            if (totalMinutesDifference > -ongoingShiftsAllowedDiff && startDateTime < dayAfterNextWeek)
            {
                nextUserCalendarEvent = item;
                break;
            }
        }

        // When no shift qualifies, the tile keeps its done state but hides the details.
        // IsNextShiftDetailsEmpty lets the view show its empty state instead.
        IsNextShiftDetailsEmpty = nextUserCalendarEvent == null;

        if (nextUserCalendarEvent == null)
        {
            eventTile.HasNextShiftDetails = false;
            return;
        }

        // The day name and day number come from the event's own list fields. The duration line
        // joins EventData with the work hours rounded to two decimals, so 7.5 becomes "7.5h".
        eventTile.NextShiftDetails = new NextShiftDetails
        {
            ShiftInterval = GetShiftInterval(nextUserCalendarEvent.StartTime),
            ShiftDayName = nextUserCalendarEvent.ListDateDayName.ToUpper(),
            ShiftDate = nextUserCalendarEvent.ListDateDayNumber.ToString(),
            ShiftDuration = $"{nextUserCalendarEvent.EventData} • {Math.Round(nextUserCalendarEvent.TotalWorkHours, 2)}h",
            ShiftColor = ResourceHelper.GetColor(nameof(CoreColor.Orange400)),
            Title = nextUserCalendarEvent.EventTitle,
            LocationName = nextUserCalendarEvent.EventDescription,
            ActivityTypeName = nextUserCalendarEvent.ActivityType
        };

        eventTile.HasNextShiftDetails = true;
    } 

    /// <summary>
    /// This method creates the subtiles for Approvals widget
    /// </summary>
    /// <param name="fdm"></param>
    /// <param name="requestCountModels"></param>
    /// <param name="propName"></param>
    /// <returns></returns>
    private FeatureDataModel GetSubTileModel(FeatureDataModel fdm, List<RequestCountModel> requestCountModels, string propName,string langResKey)
    {
        // count the number of employees requesting any pay item
        var requested = requestCountModels
            .Where(rcm => ((int)rcm[propName]) != 0)
            .GroupBy(x => 1)
            .Select(o => new
            {
                TotalEmployees = o.Count(),
                TotalRequests = o.Sum(t => ((int)t[propName]))
            })
            .ToList()
            .FirstOrDefault();

        // The word "Employee" or "Employees" is itself a resource key passed to
        // TextHelper.GetText. When there are no requests it is left empty and unused.
        var employeeText = requested == null ? "" : requested.TotalEmployees == 1 ? "Employee" : "Employees";
        // Example: counts of 2, 0 and 3 under propName skip the zero entry and give "5
        // <PendingFrom> 2 <Employees>". All zero counts give the NoPendingRequest text.
        var msg = requested == null ? TextHelper.GetText("NoPendingRequest") : $"{requested.TotalRequests} {TextHelper.GetText("PendingFrom")} {requested.TotalEmployees} {TextHelper.GetText(employeeText)}";
        
        // An existing subtile is reused, and only its text line is updated. Otherwise a new Manage
        // Schedule Requests subtile is built with its title from langResKey and its description
        // taken from propName.
        if (fdm != null)
        {
            fdm.DataRow1 = msg;
            return fdm;
        }
        else return new FeatureDataModel()
        {
            AppFeature = AppFeature.ManageScheduleRequests,
            Title = TextHelper.GetText(langResKey),
            Description = RequestCountModel.GetRequestByPropName(propName),
            IsLoading = false,
            IsDone = true,
            ShouldLoadTileData = true,
            IsSubTile = true,
            TileMargin = new Thickness(16, 0, 16, 0),
            DataRow1 = msg
        };
    }

    /// <summary>
    /// This method loads the next shift tile
    /// </summary>
    /// <param name="nextShiftsData"></param>
    public async void LoadNextShiftData(NextShiftsData nextShiftsData)
    {
        // Nothing is updated unless the session check passes. Because the method is async void,
        // callers cannot await it, and exceptions thrown here are not returned to them.
        if (await CheckSession())
        {
            var tile = Tiles.First(t => t.AppFeature == AppFeature.Schedule);
            var defaultLang = CultureInfo.DefaultThreadCurrentUICulture;
            var shifts = nextShiftsData.Shifts;
            // MySchedule is cleared here, unlike LoadCalendar, which fills it.
            _appUtil.MySchedule = new List<UserCalendarEventModel>();

            // If shifts exist but none is published, the tile's existing detail flags are left
            // unchanged.
            if (shifts.Any())
            {
                Shift? upcomingShift = null;

                // Only the first published shift in list order is shown.
                foreach (var item in shifts)
                {
                    if (item.IsPublished)
                    {
                        upcomingShift = item;
                        break;
                    }
                }

                if (upcomingShift != null)
                {
                    // Paid time starts as the full span. Unpaid break rules are subtracted when
                    // present. Otherwise the durations of the two fixed break windows are
                    // subtracted.
                    var totalHours = upcomingShift.EndAt - upcomingShift.StartAt;
                    //substract unpaidbreaks
                    if(upcomingShift.BreakRules != null && upcomingShift.BreakRules.Where(x => !x.Paid).Any()){
                        foreach (var item in upcomingShift.BreakRules.Where(x => !x.Paid))
                        {
                            totalHours -= TimeSpan.FromMinutes(DateTimeHelper.GetBreaksDurationForBreakRule(item, upcomingShift.StartAt, upcomingShift.EndAt).TotalMinutes);
                        }
                    }else{
                            totalHours -= TimeSpan.FromMinutes(DateTimeHelper.GetBreaksDuration(upcomingShift.Break1Start, upcomingShift.Break1End, upcomingShift.Break2Start, upcomingShift.Break2End).TotalMinutes);
                    }

                    var shiftDuration = ScheduleManager.GetShiftDurationRounded(totalHours);

                    // Each break rule is shown at a time relative to the shift start. Example: a
                    // 9:00 AM start with MinimumHours 4 and BreakInMinutes 30 gives 01:00 PM to
                    // 01:30 PM in 12-hour format.
                    var formattedBreakRules = new List<BreakRuleFormated>();

                    if(upcomingShift.BreakRules != null)
                    {
                        foreach(var breakRule in upcomingShift.BreakRules)
                        {
                            formattedBreakRules.Add(new BreakRuleFormated()
                            {
                                BreakStartAt = upcomingShift.StartAt.AddHours(breakRule.MinimumHours).ToString("hh:mm tt"),
                                BreakEndAt = upcomingShift.StartAt.AddHours(breakRule.MinimumHours).AddMinutes(breakRule.BreakInMinutes).ToString("hh:mm tt"),
                                BreakType = breakRule.Paid ? TextHelper.GetText("Paid") : TextHelper.GetText("Unpaid")
                            });
                        }
                    }

                    // When BreakRules is non-null, the fixed Break1 and Break2 windows are also
                    // listed after the rule-based breaks, always marked unpaid. Their string
                    // values are parsed with DateTime.Parse.
                    if (upcomingShift.BreakRules != null) // Compatibility with old APIS.
                    {
                        if (!string.IsNullOrEmpty(upcomingShift.Break1Start))
                        {
                            formattedBreakRules.Add(new BreakRuleFormated()
                            {
                                BreakStartAt = DateTime.Parse(upcomingShift.Break1Start).ToString("hh:mm tt"),
                                BreakEndAt = DateTime.Parse(upcomingShift.Break1End).ToString("hh:mm tt"),
                                BreakType = TextHelper.GetText("Unpaid")
                            });
                        }
                        if (!string.IsNullOrEmpty(upcomingShift.Break2Start))
                        {
                            formattedBreakRules.Add(new BreakRuleFormated()
                            {
                                BreakStartAt = DateTime.Parse(upcomingShift.Break2Start).ToString("hh:mm tt"),
                                BreakEndAt = DateTime.Parse(upcomingShift.Break2End).ToString("hh:mm tt"),
                                BreakType = TextHelper.GetText("Unpaid")
                            });
                        }
                    }

                    // Each request flag is resolved through ScheduleManager.HasRequest. If any of
                    // the three is set, the shift is marked as having a pending request.
                    var showTradeRequest = ScheduleManager.HasRequest(ShiftRequestType.Trade, upcomingShift.HasTradeRequest);
                    var showCoverRequest = ScheduleManager.HasRequest(ShiftRequestType.Cover, upcomingShift.HasCoverRequest);
                    var showDropRequest = ScheduleManager.HasRequest(ShiftRequestType.Drop, upcomingShift.HasDropRequest);
                    var hasAcknowledgementStatus = upcomingShift.AcknowledgementStatus.HasValue;
                    var hasPendingRequest = showTradeRequest || showCoverRequest || showDropRequest;

                    var laborCodes = new List<LaborCode>();
                    // Labor codes are fetched only when job costing is enabled. They are mapped
                    // only when both the shift's categories and the costing list are non-empty;
                    // otherwise the list stays empty.
                    if (ScheduleManager.HasJobCosting())
                    {
                        var jobCosting = await ScheduleManager.GetLaborCosting<LaborCategoryModel>();
                        if (upcomingShift.LaborCategories != null && upcomingShift.LaborCategories.Any() && jobCosting != null && jobCosting.Any())
                            laborCodes = ScheduleHelper.SetLaborCodes(upcomingShift.LaborCategories, jobCosting);
                    }
    
                    // The day name uses the default thread UI culture's abbreviated names, and the
                    // day number is taken from StartAt. Position and activity colors get a "#"
                    // prefix to form color strings.
                    tile.NextShiftDetails = new NextShiftDetails
                    {
                        LocationName = upcomingShift.LocationName,
                        PositionName = upcomingShift.PositionName,
                        DepartmentName = upcomingShift.DepartmentName,
                        WorkSiteName = upcomingShift.WorkSiteName,
                        ActivityTypeName = upcomingShift.ActivityTypeName,
                        ShiftInterval = GetShiftInterval(upcomingShift.StartAt),
                        ShiftDayName = defaultLang.DateTimeFormat.GetAbbreviatedDayName(upcomingShift.StartAt.DayOfWeek).ToUpper(),
                        ShiftDate = upcomingShift.StartAt.Day.ToString(),
                        ShiftDuration = $"{upcomingShift.StartAt:hh:mm tt} - {upcomingShift.EndAt:hh:mm tt} • {shiftDuration}",
                        Notes = upcomingShift.Notes,
                        Title = upcomingShift.Title,
                        ShiftColor = Color.FromArgb(upcomingShift.Color),
                        ShiftFullDateFormat = upcomingShift.StartAt.GetFullDateFormat(),
                        PositionColor = "#" + upcomingShift.PositionColor,
                        ActivityTypeColor = "#" + upcomingShift.ActivityTypeColor,
                        ShiftDistance = upcomingShift.Distance,
                        WorkSiteAddrLine1 = upcomingShift.WorkSiteAddrLine1,
                        WorkSiteAddrLine2 = upcomingShift.WorkSiteAddrLine2,
                        BreakRules = formattedBreakRules,
                        EmployeeId = upcomingShift.EmployeeId,
                        PositionId = upcomingShift.PositionId,
                        Id = upcomingShift.Id,
                        LocationId = upcomingShift.LocationId,
                        DepartmentId = upcomingShift.DepartmentId,
                        LocationAddressLine1 = upcomingShift.LocationAddressLine1,
                        LocationAddressLine2 = upcomingShift.LocationAddressLine2,
                        HasPendingRequest = hasPendingRequest,
                        HasTradeRequest = showTradeRequest,
                        HasCoverRequest = showCoverRequest,
                        HasDropRequest = showDropRequest,
                        StartAt = upcomingShift.StartAt,
                        EndAt = upcomingShift.EndAt,
                        IsRepeated = upcomingShift.IsRepeated,
                        RepeatedShiftDate = upcomingShift.RepeatedShiftDate,
                        RepeatedShiftId = upcomingShift.RepeatedShiftId,
                        HasAcknowledgementStatus = hasAcknowledgementStatus,
                        AcknowledgementStatus = upcomingShift.AcknowledgementStatus,
                        WorkSitePhone = upcomingShift.WorkSitePhone,
                        LocationPhone = upcomingShift.LocationPhone,
                        LocationCountry = upcomingShift.LocationCountry,
                        LocationState = upcomingShift.LocationState,
                        LocationCity = upcomingShift.LocationCity,
                        WorkSiteCity = upcomingShift.WorkSiteCity,
                        WorkSiteState = upcomingShift.WorkSiteState,
                        LaborCodes = laborCodes,
                        WorkLocationId = upcomingShift.WorkLocationId,
                        WorkLocationName = upcomingShift.WorkLocationName
                    };

				    tile.HasNextShiftDetails = true;
				    IsNextShiftDetailsEmpty = false;                    
                }
            }
            else
            {
                tile.HasNextShiftDetails = false;
                IsNextShiftDetailsEmpty = true;
            }
        }
    }

    /// <summary>
    /// Returns the ongoing label only when the start is in the past by at most
    /// ongoingShiftsAllowedDiff minutes. A future start, or one further in the past, gets the
    /// next-shift label.
    /// </summary>
    private string GetShiftInterval(DateTime shiftStartTime)
    {        
        var currentDateTime = DateTime.Now;
        var difference = shiftStartTime - currentDateTime;
        var totalMinutes = difference.TotalMinutes;
        return totalMinutes < 0 && totalMinutes >= -ongoingShiftsAllowedDiff ? TextHelper.GetText("OngoingShift") : TextHelper.GetText("NextShift");
    }

    /// <summary>
    /// Load Manage Schedule tile
    /// </summary>
    /// <param name="loadOpenShiftWidget"></param>
    /// <returns></returns>
    public async Task LoadManageScheduleTile(bool loadOpenShiftWidget)
    {
        _logger.TrackEvent($"Load Zallaria Manage Schedule Tile", new Dictionary<string, string>()
        {
            { "Tiles", $"{Tiles}"},
            { "UserSettings", $"{_appUtil.UserSettings}"},
            { "FeatureFlagDictionary",  $"{_appUtil.FeatureFlagDictionary}" }
        });

        // IndexOf returns -1 if there is no Schedule tile. In that case the Manage Schedule tile
        // is inserted at index 0 and Open Shifts at index 1.
        var scheduleIndex = Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.Schedule));
        
        var manageScheduleTile = Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.ManageSchedule);
        // The Manage Schedule tile is inserted only once, so repeated calls do not add duplicates.
        if (manageScheduleTile == null)
        {
            var manageScheduleModel = new FeatureDataModel
            {
                AppFeature = AppFeature.ManageSchedule,
                Title = TextHelper.GetText("ManageSchedule"),
                ImageName = "calendar_tile"
            };
            Tiles.Insert(scheduleIndex + 1, manageScheduleModel);
        }

        if (!loadOpenShiftWidget)
        {
            return;
        }

        // An existing Open Shifts tile is passed in and has its count text refreshed. A new tile
        // is inserted only if none is in the list yet.
        var subTileOpenShifts = Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.OpenShifts);
        
        var openShiftTile = await GetOpenShiftTile(subTileOpenShifts);
        
        if (Tiles.IndexOf(Tiles.FirstOrDefault(p => p.AppFeature == AppFeature.OpenShifts)) == -1)
        {
            Tiles.Insert(scheduleIndex + 2, openShiftTile);
        }
    }

    /// <summary>
    /// This method gets the subtile for open shifts
    /// </summary>
    /// <param name="subTileOpenShifts"></param>
    /// <returns></returns>
    private async Task<FeatureDataModel> GetOpenShiftTile(FeatureDataModel? subTileOpenShifts)
    {
        // A new subtile starts already marked done, so it can be shown even if fetching the count
        // fails below.
        if (subTileOpenShifts == null)
        {
            subTileOpenShifts = new FeatureDataModel()
            {
                AppFeature = AppFeature.OpenShifts,
                Title = TextHelper.GetText("OpenShifts"),
                IsLoading = false,
                ShouldLoadTileData = true,
                IsDone = true,
                IsSubTile = true,
                TileMargin = new Thickness(16, 0, 16, 0)
            };
        }
        
        try
        {
            // get the two week start 
            var weekStartAt = _appUtil.UserSettings.WeekStartDay;
            var today = DateTime.Now.DayOfWeek;
            // GetWeekStartDate gives the start of the current week. The window runs from that day
            // at 00:00:00 to 13 days later at 23:59:59, which covers 14 full days.
            var twoWeekStartDate = GetWeekStartDate(weekStartAt, today);

            var startAt = twoWeekStartDate.ToString("yyyy-MM-ddT00:00:00", _culture);
            var endAt = twoWeekStartDate.AddDays(13).ToString("yyyy-MM-ddT23:59:59", _culture);
            var totalOpenShifts = await GetOpenShiftsCount(startAt, endAt);
            // A null count means the fetch failed or the service returned no success, and it shows
            // the no-open-shifts text. A count of 0 is shown as "0" followed by the available
            // text.
            var openShifts = totalOpenShifts == null ? TextHelper.GetText("NoAvailableOpenShifts") : $"{totalOpenShifts} {TextHelper.GetText("OpenShiftsAvailable")}";

            subTileOpenShifts.DataRow1 = openShifts;

        }
        catch (Exception ex)
        {
            // On an exception the tile is still returned, with its previous DataRow1 text or none.
            _logger.ReportException(ex);
        }

        return subTileOpenShifts;
    }

    /// <summary>
    /// Load Zallaria Scheduling Tile
    /// </summary>
    /// <param name="appInstalled"></param>
    public void LoadZallariaSchedulingTile(bool appInstalled)
    {
        _logger.TrackEvent($"Load Zallaria Scheduling Tile", new Dictionary<string, string>()
        {
            { "Tiles", $"{Tiles}"},
            { "UserSettings", $"{_appUtil.UserSettings}"},
            { "FeatureFlagDictionary",  $"{_appUtil.FeatureFlagDictionary}" }
        });

        // This marks the Schedule tile finished and showing its widget without filling any shift
        // details.
        var scheduleTile = Tiles.First(t => t.AppFeature == AppFeature.Schedule);
        scheduleTile.IsLoading = false;
        scheduleTile.IsError = false;
        scheduleTile.IsDone = true;
        scheduleTile.ShowScheduleWidget = true;

        // The My Schedule Requests action link and its image are set only when ScheduleManager
        // allows schedule requests. They are never cleared here.
        if (ScheduleManager.CanLoadScheduleRequest())
        {
            scheduleTile.ScheduleRequestsActionLink = TextHelper.GetText("MyScheduleRequests");
            scheduleTile.CustomActionLinkImage  = "schedule_requests";
        }
    }


    /// <summary>
    /// Gets the viewed week start date based on the week view picker
    /// </summary>
    /// <param name="dayOfWeek"></param>
    /// <returns></returns>
    // From DashboardViewModel.MopupsVersion.cs (another version, left out): the open shift count that
    // GetOpenShiftTile shows.
    private async Task<int?> GetOpenShiftsCount(string startAt, string endAt)
    {
        try
        {
            var response = await ScheduleManager.GetTalvivanService().GetOpenShiftsCount(startAt, endAt);
            // A non-success status gives null without reading the body. Exceptions also mark the
            // Schedule feature as errored through HandleError.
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

    public static DateTime GetWeekStartDate(int weekStartsAtDay, DayOfWeek dayOfWeek)
    {
        // Counts how many days have passed since the configured start day, wrapping below zero.
        // Example: with the week starting on day 1 (Monday) and today Sunday (0), 0 - 1 = -1
        // becomes 6, so the result is six days back.
        int weekStart = (int)dayOfWeek - weekStartsAtDay;

        if (weekStart < 0)
        {
            weekStart = 7 + weekStart;
        }

        // The result keeps the current time of day. The open-shifts caller drops it by formatting
        // the date with fixed times.
        return DateTime.Now.AddDays(-weekStart);
    }

    public void LoadTileFromAppData(FeatureDataModel data)
    {
        try
        {
            // Each listed feature is refilled from data already cached on _appUtil, with empty
            // objects used when the cache is null. Features not listed are ignored.
            switch (data.AppFeature)
            {
                case AppFeature.AutoRun:
                    LoadNextAutoRunData(_appUtil?.NextAutoRuns ?? new List<Shared.Models.AutoRun.NextAutoRun>());
                    break;
                case AppFeature.EngageFeeds:
                    if (_appUtil?.FeedPosts != null && _appUtil?.FeedPosts.Posts != null)
                    {
                        LoadCompanyEngagementData(_appUtil.FeedPosts ?? new FeedPosts());
                    }
                    break;
                case AppFeature.ApprovePayPeriods:
                    LoadManageTimeCardApprovalsData(_appUtil.PayPeriodInsightsSummary ?? new PayPeriodInsightsSummary());
                    break;
                case AppFeature.ApproveTimeOffRequest:
                    LoadManageTimeOffData(_appUtil?.ManageTimeOffRequests ?? new List<ManageTimeOffRequest>());
                    break;
            }
        }
        catch (Exception ex)
        {
            // A loader failure is logged and turns only this feature's tile into its error state.
            _logger.TrackEvent("Tile loading exception from app data");
            _logger.ReportException(ex);
            HandleError(data.AppFeature, ex);
        }
    }
    
    /// <summary>
    /// Puts a tile back into its loading state before it is reloaded, and hides its widgets and
    /// add-pay-item action. Returns null when the feature has no tile.
    /// </summary>
    private FeatureDataModel? SetTileDefaults(FeatureDataModel data)
    {
        var featureDataModel = Tiles.FirstOrDefault(t => t.AppFeature == data.AppFeature);
        if (featureDataModel != null)
        {
            featureDataModel.IsLoading = true;
            featureDataModel.IsError = false;
            featureDataModel.IsDone = false;
            featureDataModel.ShowPunchWidget = false;
            featureDataModel.ShowScheduleWidget = false;
            featureDataModel.HasAddPayItemVisible = false;
            featureDataModel.ShouldRefreshTile = false;
            // Refresh flags are cleared both on the tile and on the matching entry in
            // _appUtil.Features. First throws if that list has no entry for the feature.
            _appUtil.Features.First(f => f.AppFeature == data.AppFeature).ShouldRefreshTile = false;
            featureDataModel.ShouldRefreshTileFromAppData = false;
            _appUtil.Features.First(f => f.AppFeature == data.AppFeature).ShouldRefreshTileFromAppData = false;

            // For time-off features, HasAccrualsLoaded is reset so that accruals are loaded again.
            if (data.AppFeature == AppFeature.ApproveTimeOffRequest || data.AppFeature == AppFeature.TimeOff)
            {
                _appUtil.HasAccrualsLoaded = false;
            }

            return featureDataModel;
        }

        return null;
    }
}
