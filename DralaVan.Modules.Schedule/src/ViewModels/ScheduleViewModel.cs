using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// The Schedule tab: the week of the selected date on the calendar, with my shifts, the shifts
/// offered to me for pick-up and (for supervisors) the team's shifts, each in its own tab.
/// </summary>
[QueryProperty(nameof(Filters), "Filters")]
public partial class ScheduleViewModel : ViewModelBase
{
    /// <summary>
    /// The locations and jobs chosen on ScheduleFiltersView; the lists show only their shifts.
    /// </summary>
    [ObservableProperty] private ManageScheduleFiltersModel _filters = new();

    private readonly ILogger _logger;
    private readonly CultureInfo _culture = new CultureInfo("en-US");

    public CollectionView _scheduleCollectionView;
    public CollectionView _pickUpCollectionView;
    public CollectionView _teamCollectionView;

    /// <summary>
    /// PAGE_SIZE cards are shown per page; each list counts the pages it shows.
    /// </summary>
    public int PAGE_SIZE = 20;
    public int PAGE_NUMBER_Schedule = 1;
    public int PAGE_NUMBER_PickUpSchedule = 1;
    public int PAGE_NUMBER_TeamSchedule = 1;

    public List<ScheduleItemModel> _sortedSchedule = new();
    public List<ScheduleItemModel> _sortedPickUpSchedule = new();
    public List<ScheduleItemModel> _sortedTeamSchedule = new();

    public int ScheduleCount => _sortedSchedule.Count;
    public int PickUpScheduleCount => _sortedPickUpSchedule.Count;
    public int TeamScheduleCount => _sortedTeamSchedule.Count;

    /// <summary>
    /// Set while a page pushed from here is open, so coming back keeps the lists as they are.
    /// </summary>
    public bool DoNotRefreshOnBackNavigation { get; set; }

    [ObservableProperty] private ObservableCollection<ScheduleItemModel> _scheduleAdjusted = new();
    [ObservableProperty] private ObservableCollection<ScheduleItemModel> _pickUpAdjusted = new();
    [ObservableProperty] private ObservableCollection<ScheduleItemModel> _teamAdjusted = new();
    [ObservableProperty] private ObservableCollection<TabItem> _tabs = new();
    [ObservableProperty] private TabItem _selectedTab;
    [ObservableProperty] private bool _hasMultipleTabs;
    [ObservableProperty] private DateTime _selectedDate = DateTime.Today;
    [ObservableProperty] private string _selectedDateFooter;
    [ObservableProperty] private string _scheduledHoursTotalFormated;
    [ObservableProperty] private ObservableCollection<CalendarEvent> _appointments = new();
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private bool _isApiError;
    [ObservableProperty] private RefreshObject _refreshObj;
    [ObservableProperty] private bool _userCanManageRequests;
    [ObservableProperty] private bool _hasActiveFilters;
    [ObservableProperty] private bool _hasCreateTimeOffFeature;
    [ObservableProperty] private bool _scheduleHasWarningMessage;
    [ObservableProperty] private bool _gotoManageScheduleDialogVisible;

    public ScheduleViewModel(ILogger logger)
    {
        _logger = logger;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    }

    public async void OnNavigatedTo()
    {
        try
        {
            if (await ScheduleManager.IsSessionExpired())
                return;

            if (ScheduleManager.GetUserSettings() == null || !ScheduleManager.GetUserSettings().IsLoaded)
                await ScheduleManager.LoadUserSettings();
            await ScheduleManager.GetFeatureFlags();

            UserCanManageRequests = ScheduleManager.CanLoadSchedule() && ScheduleManager.CanManageRequests();
            GotoManageScheduleDialogVisible = ScheduleManager.CanLoadSchedule() && ScheduleManager.CanManageSchedule();
            HasCreateTimeOffFeature = ScheduleManager.HasRTO() && ScheduleManager.HasCreateTimeOffPermissions();
            SetTabs();

            await LoadSchedule();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private void SetTabs()
    {
        if (Tabs.Count > 0)
            return;
        Tabs.Add(new TabItem { TabId = (int)ScheduleTabs.MySchedule, Title = TextHelper.GetText("MySchedule"), IsSelected = true });
        if (ScheduleManager.CanLoadScheduleRequest())
            Tabs.Add(new TabItem { TabId = (int)ScheduleTabs.PickUp, Title = TextHelper.GetText("PickUp") });
        if (ScheduleManager.CanLoadSchedule() && ScheduleManager.HasSupervisedEmployees())
            Tabs.Add(new TabItem { TabId = (int)ScheduleTabs.Team, Title = TextHelper.GetText("Team") });
        SelectedTab = Tabs[0];
        HasMultipleTabs = Tabs.Count > 1;
    }

    /// <summary>
    /// Loads the week of SelectedDate for the selected tab.
    /// </summary>
    private async Task LoadSchedule()
    {
        var weekStartEnd = ScheduleManager.GetWeekStartEnd(SelectedDate);
        SelectedDateFooter = string.Join(" - ", weekStartEnd[0].ToString("dd", _culture), weekStartEnd[1].ToString("dd MMM", _culture));
        IsRefreshing = false;
        IsApiError = false;
        IsLoading = true;
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            if (!ScheduleManager.CanLoadSchedule())
                return;

            switch ((ScheduleTabs)(SelectedTab?.TabId ?? 0))
            {
                case ScheduleTabs.PickUp:
                    _sortedPickUpSchedule = await GetPickUpItems(weekStartEnd[0], weekStartEnd[1]);
                    PickUpAdjusted = new ObservableCollection<ScheduleItemModel>();
                    PopulateScheduleList(_sortedPickUpSchedule, 0, PickUpAdjusted);
                    break;
                case ScheduleTabs.Team:
                    _sortedTeamSchedule = await GetShiftItems(await ScheduleManager.GetTalvivanService()
                        .GetTeamMonthSchedule(weekStartEnd[0].ToString("yyyy-MM-ddT00:00:00", _culture), true), weekStartEnd, false);
                    TeamAdjusted = new ObservableCollection<ScheduleItemModel>();
                    PopulateScheduleList(_sortedTeamSchedule, 0, TeamAdjusted);
                    break;
                default:
                    var startOfMonth = new DateTime(SelectedDate.Year, SelectedDate.Month, 1);
                    _sortedSchedule = await GetShiftItems(await ScheduleManager.GetTalvivanService()
                        .GetMonthSchedule(startOfMonth.ToString("yyyy-MM-ddT00:00:00", _culture)), weekStartEnd, true);
                    ScheduleAdjusted = new ObservableCollection<ScheduleItemModel>();
                    PopulateScheduleList(_sortedSchedule, 0, ScheduleAdjusted);
                    var hours = _sortedSchedule.Aggregate(TimeSpan.Zero, (total, item) => total + (item.EndAt - item.StartAt));
                    ScheduledHoursTotalFormated = $"{Math.Round(hours.TotalHours, 2)}h";
                    break;
            }
        }
        catch (Exception ex)
        {
            IsApiError = true;
            _logger.ReportException(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// The shifts of the month answer that fall in the week, sorted by start; the whole month
    /// marks the calendar when markCalendar is set.
    /// </summary>
    private async Task<List<ScheduleItemModel>> GetShiftItems(HttpResponseMessage response, DateTime[] weekStartEnd, bool markCalendar)
    {
        if (!response.IsSuccessStatusCode)
        {
            IsApiError = true;
            return new List<ScheduleItemModel>();
        }
        var shifts = await ServiceHelper<List<Shift>>.ReadResponse(response) ?? new List<Shift>();
        if (markCalendar)
            Appointments = new ObservableCollection<CalendarEvent>(shifts.Select(s => new CalendarEvent { EventDateTime = s.StartAt }));

        var locations = Filters?.SelectedLocations.Select(l => l.Id).ToList() ?? new();
        var jobs = Filters?.SelectedJobs.Select(j => j.Id).ToList() ?? new();
        HasActiveFilters = locations.Count > 0 || jobs.Count > 0;
        return shifts
            .Where(s => s.StartAt >= weekStartEnd[0] && s.StartAt <= weekStartEnd[1])
            .Where(s => (locations.Count == 0 || locations.Contains(s.LocationId)) && (jobs.Count == 0 || jobs.Contains(s.PositionId)))
            .OrderBy(s => s.StartAt)
            .Select(s => new ScheduleItemModel
            {
                Shift = s,
                StartAt = s.StartAt,
                EndAt = s.EndAt,
                Date = s.StartAt.ToString("ddd, MMM d", _culture),
                Hours = ScheduleHelper.GetShiftDurationFormatted(s.StartAt, s.EndAt),
                Job = s.PositionName,
                Location = s.LocationName,
                ShiftDescription = s.Title,
                Note = s.Notes,
                Name = s.EmployeeName,
                IsEmployeeShift = markCalendar,
                LeftSeparatorColor = ToColor(s.Color ?? s.PositionColor),
            })
            .ToList();
    }

    /// <summary>
    /// The open shifts, covers and trades offered to me in the week.
    /// </summary>
    private async Task<List<ScheduleItemModel>> GetPickUpItems(DateTime weekStart, DateTime weekEnd)
    {
        var response = await ScheduleManager.GetTalvivanService().GetReceivedRequests(
            weekStart.ToString("yyyy-MM-ddTHH:mm:ss", _culture), weekEnd.ToString("yyyy-MM-ddTHH:mm:ss", _culture),
            1, 100, "startAt", null, null, null, null, null, null, null, null, null);
        var items = new List<ScheduleItemModel>();
        foreach (var request in response?.Data ?? new List<ReceivedRequestData>())
        {
            var item = new ScheduleItemModel { Request = request, ScheduleType = request.ShiftRequestType.ToString() };
            if (request.OpenShiftPickupModel is { } open)
            {
                item.StartAt = open.StartAt; item.EndAt = open.EndAt;
                item.Job = open.PositionName; item.Location = open.LocationName;
                item.ShiftDescription = TextHelper.GetText("OpenShift"); item.Note = open.Notes;
                item.OpenShiftId = open.Id; item.RemainingSlots = open.SpotCount.ToString();
                item.LeftSeparatorColor = ToColor(open.ShiftColor);
            }
            else if (request.ShiftReplacePickupModel is { } cover)
            {
                item.StartAt = cover.CoverRequestStartAt; item.EndAt = cover.CoverRequestEndAt;
                item.Job = cover.PositionName; item.Location = cover.LocationName;
                item.ShiftDescription = TextHelper.GetText("CoverShift"); item.Name = cover.EmployeeName;
                item.Note = cover.SubmitNote; item.LeftSeparatorColor = ToColor(cover.ShiftColor);
            }
            else if (request.ShiftTradePickupModel?.AnotherEmployeeShift is { } trade)
            {
                item.StartAt = trade.StartAt; item.EndAt = trade.EndAt;
                item.Job = trade.Position; item.Location = trade.LocationName;
                item.ShiftDescription = TextHelper.GetText("TradeShift"); item.Name = trade.EmployeeName;
                item.LeftSeparatorColor = ToColor(trade.ShiftColor);
            }
            else
            {
                continue;
            }
            item.Date = item.StartAt.ToString("ddd, MMM d", _culture);
            item.Hours = ScheduleHelper.GetShiftDurationFormatted(item.StartAt, item.EndAt);
            items.Add(item);
        }
        return items.OrderBy(i => i.StartAt).ToList();
    }

    private static Color ToColor(string hex)
    {
        if (string.IsNullOrWhiteSpace(hex))
            return Colors.LightGray;
        return Color.TryParse(hex.StartsWith('#') ? hex : "#" + hex, out var color) ? color : Colors.LightGray;
    }

    /// <summary>
    /// Adds the page after the pagesShown pages already in shown, and counts it on the list it
    /// belongs to.
    /// </summary>
    public void PopulateScheduleList(List<ScheduleItemModel> source, int pagesShown, ObservableCollection<ScheduleItemModel> shown)
    {
        var pageNumber = pagesShown + 1;
        foreach (var item in source.Skip(shown.Count).Take(PAGE_SIZE * pageNumber - shown.Count))
            shown.Add(item);

        if (ReferenceEquals(shown, ScheduleAdjusted)) PAGE_NUMBER_Schedule = pageNumber;
        else if (ReferenceEquals(shown, PickUpAdjusted)) PAGE_NUMBER_PickUpSchedule = pageNumber;
        else if (ReferenceEquals(shown, TeamAdjusted)) PAGE_NUMBER_TeamSchedule = pageNumber;
    }

    [RelayCommand]
    private async Task SelectedDateChanged() => await LoadSchedule();

    [RelayCommand]
    private async Task PageTabChanged() => await LoadSchedule();

    [RelayCommand]
    private async Task RefreshPage() => await LoadSchedule();

    [RelayCommand]
    private async Task RefreshList() => await LoadSchedule();

    [RelayCommand]
    private async Task OpenManageRequestsPage() => await Shell.Current.GoToAsync("ManageRequestView");

    [RelayCommand]
    private async Task NavigateToScheduleFilters() =>
        await Shell.Current.GoToAsync("ScheduleFiltersView", new Dictionary<string, object> { { "Filters", Filters } });

    [RelayCommand]
    private async Task RequestTimeOff() => await Shell.Current.GoToAsync("RequestTimeOff");

    [RelayCommand]
    private async Task NavigateToManageSchedule() => await Shell.Current.GoToAsync("ManageScheduleView");

    /// <summary>
    /// A shift opens its details; a pick-up card opens the request offered.
    /// </summary>
    [RelayCommand]
    private async Task OpenScheduleItem(ScheduleItemModel item)
    {
        if (item?.Request != null)
        {
            await Shell.Current.GoToAsync("PickUpRequestDetailsView", new Dictionary<string, object>
            {
                { "RequestDetails", item.Request },
                { "RequestType", item.Request.ShiftRequestType },
            });
            return;
        }
        if (item?.Shift == null || !item.IsEmployeeShift)
            return;

        var s = item.Shift;
        ScheduleManager.GetAppUtil().ShiftDetails = new NextShiftDetails
        {
            Id = s.Id, StartAt = s.StartAt, EndAt = s.EndAt, EmployeeId = s.EmployeeId,
            LocationName = s.LocationName, PositionName = s.PositionName, Title = s.Title,
            DepartmentName = s.DepartmentName, WorkSiteName = s.WorkSiteName, ActivityTypeName = s.ActivityTypeName,
            Notes = s.Notes, Color = s.Color, PositionColor = s.PositionColor, ActivityTypeColor = s.ActivityTypeColor,
            ShiftDayName = s.StartAt.ToString("ddd", _culture).ToUpper(), ShiftDate = s.StartAt.Day.ToString(),
            ShiftDuration = item.Hours, ShiftFullDateFormat = DateTimeHelper.GetFullDateFormat(s.StartAt),
            ShiftDistance = s.Distance, PositionId = s.PositionId, DepartmentId = s.DepartmentId, LocationId = s.LocationId,
            LocationAddressLine1 = s.LocationAddressLine1, LocationAddressLine2 = s.LocationAddressLine2,
            LocationPhone = s.LocationPhone, LocationCity = s.LocationCity, LocationState = s.LocationState, LocationCountry = s.LocationCountry,
            WorkSiteAddrLine1 = s.WorkSiteAddrLine1, WorkSiteAddrLine2 = s.WorkSiteAddrLine2, WorkSitePhone = s.WorkSitePhone,
            WorkSiteCity = s.WorkSiteCity, WorkSiteState = s.WorkSiteState,
            HasTradeRequest = s.HasTradeRequest, HasCoverRequest = s.HasCoverRequest, HasDropRequest = s.HasDropRequest,
            IsRepeated = s.IsRepeated, RepeatedShiftDate = s.RepeatedShiftDate, RepeatedShiftId = s.RepeatedShiftId,
            AcknowledgementStatus = s.AcknowledgementStatus, WorkLocationId = s.WorkLocationId, WorkLocationName = s.WorkLocationName,
        };
        await Shell.Current.GoToAsync("ShiftDetailsView");
    }
}
