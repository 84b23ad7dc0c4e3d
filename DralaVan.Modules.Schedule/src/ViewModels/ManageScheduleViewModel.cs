using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// The manager's week: every employee's shifts and the open shifts, each in its own tab, with
/// adding and editing shifts and publishing the schedule.
/// </summary>
[QueryProperty(nameof(Filters), "Filters")]
[QueryProperty(nameof(ShowOpenShiftTabOnStartup), "showOpenShiftTabOnStartup")]
public partial class ManageScheduleViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly CultureInfo _culture = new CultureInfo("en-US");
    private List<ScheduleItemModel> _shifts = new();
    private List<ScheduleItemModel> _openShiftItems = new();

    public int PAGE_SIZE = 20;
    public int PAGE_NUMBER_Shifts = 1;
    public int PAGE_NUMBER_Open_Shifts = 1;
    public int ShiftsCount => _shifts.Count;
    public int OpenShiftsCount => _openShiftItems.Count;

    [ObservableProperty] private ManageScheduleFiltersModel _filters = new();
    [ObservableProperty] private ObservableCollection<ScheduleItemModel> _manageScheduleEvents = new();
    [ObservableProperty] private ObservableCollection<ScheduleItemModel> _openShifts = new();
    [ObservableProperty] private ObservableCollection<TabItem> _tabs = new();
    [ObservableProperty] private TabItem _selectedTab;
    [ObservableProperty] private DateTime _selectedDate = DateTime.Today;
    [ObservableProperty] private string _selectedDateFooter;
    [ObservableProperty] private string _totalNumberOfShifts;
    [ObservableProperty] private ObservableCollection<CalendarEvent> _appointments = new();
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private RefreshObject _refreshObj;

    public ManageScheduleViewModel(ILogger logger)
    {
        _logger = logger;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        Tabs.Add(new TabItem { TabId = (int)ManageScheduleTabs.Shifts, Title = TextHelper.GetText("Shifts"), IsSelected = true });
        Tabs.Add(new TabItem { TabId = (int)ManageScheduleTabs.OpenShifts, Title = TextHelper.GetText("OpenShifts") });
        SelectedTab = Tabs[0];
    }

    /// <summary>
    /// Set by the dashboard's open shifts tile: the page opens on the open shifts tab.
    /// </summary>
    public bool ShowOpenShiftTabOnStartup { get; set; }

    public async void OnNavigatedTo()
    {
        if (await ScheduleManager.IsSessionExpired())
            return;
        if (ShowOpenShiftTabOnStartup)
        {
            ShowOpenShiftTabOnStartup = false;
            foreach (var tab in Tabs)
                tab.IsSelected = tab.TabId == (int)ManageScheduleTabs.OpenShifts;
            SelectedTab = Tabs.First(t => t.IsSelected);
        }
        await LoadWeek();
    }

    /// <summary>
    /// Loads the week of SelectedDate, with the filters chosen on ManageScheduleFiltersView.
    /// </summary>
    private async Task LoadWeek()
    {
        var weekStartEnd = ScheduleManager.GetWeekStartEnd(SelectedDate);
        SelectedDateFooter = string.Join(" - ", weekStartEnd[0].ToString("dd", _culture), weekStartEnd[1].ToString("dd MMM", _culture));
        IsRefreshing = false;
        IsLoading = true;
        try
        {
            var f = Format(Filters ?? new ManageScheduleFiltersModel());
            var response = await ScheduleManager.GetTalvivanService().GetWeeklyScheduleByEmployeeModel(weekStartEnd[0],
                f.SelectedEmployeeIds, f.SelectedLocationIds, f.SelectedJobIds, f.SelectedDepartmentIds, f.SelectedWorkSiteIds,
                f.SelectedActivityTypeIds, f.ShowMyDirectReports, f.ShowTimeOffAndAvailability, f.SelectedWorkLocationIds);
            var rows = response.IsSuccessStatusCode
                ? await ServiceHelper<List<EmployeeWeekScheduleModel>>.ReadResponse(response) ?? new()
                : new List<EmployeeWeekScheduleModel>();

            _shifts = ToItems(rows.Where(r => r.EmployeeId != null));
            _openShiftItems = ToItems(rows.Where(r => r.EmployeeId == null));
            Appointments = new ObservableCollection<CalendarEvent>(_shifts.Concat(_openShiftItems).Select(i => new CalendarEvent { EventDateTime = i.StartAt }));
            TotalNumberOfShifts = $"{_shifts.Count} {TextHelper.GetText("Shifts")}";

            ManageScheduleEvents = new ObservableCollection<ScheduleItemModel>(_shifts.Take(PAGE_SIZE));
            PAGE_NUMBER_Shifts = 1;
            OpenShifts = new ObservableCollection<ScheduleItemModel>(_openShiftItems.Take(PAGE_SIZE));
            PAGE_NUMBER_Open_Shifts = 1;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = _shifts.Count == 0 };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// The chosen filters as the comma-separated ids the week request takes.
    /// </summary>
    private static FormattedManageScheduleFiltersModel Format(ManageScheduleFiltersModel filters)
    {
        return new FormattedManageScheduleFiltersModel
        {
            SelectedEmployeeIds = string.Join(",", filters.SelectedEmployees.Select(x => x.Id)),
            SelectedLocationIds = string.Join(",", filters.SelectedLocations.Select(x => x.Id)),
            SelectedJobIds = string.Join(",", filters.SelectedJobs.Select(x => x.Id)),
            SelectedDepartmentIds = string.Join(",", filters.SelectedDepartments.Select(x => x.Id)),
            SelectedActivityTypeIds = string.Join(",", filters.SelectedActivityTypes.Select(x => x.Id)),
            SelectedWorkSiteIds = string.Join(",", filters.SelectedWorkSites.Select(x => x.Id)),
            SelectedWorkLocationIds = string.Join(",", filters.SelectedWorkLocations.Select(x => x.Id)),
            ShowMyDirectReports = filters.ShowMyDirectReports,
            ShowTimeOffAndAvailability = filters.ShowTimeOffAndAvailability,
        };
    }

    private List<ScheduleItemModel> ToItems(IEnumerable<EmployeeWeekScheduleModel> rows)
    {
        return rows
            .SelectMany(r => r.Shifts.Select(s => new ScheduleItemModel
            {
                Shift = s,
                Name = r.EmployeeName ?? TextHelper.GetText("OpenShift"),
                StartAt = s.StartAt,
                EndAt = s.EndAt,
                Date = s.StartAt.ToString("ddd, MMM d", _culture),
                Hours = ScheduleHelper.GetShiftDurationFormatted(s.StartAt, s.EndAt),
                Job = s.PositionName,
                Location = s.LocationName,
                ShiftDescription = s.Title,
                Note = s.Notes,
                LeftSeparatorColor = Color.TryParse(s.Color ?? "", out var color) ? color : Colors.LightGray,
            }))
            .OrderBy(i => i.StartAt)
            .ToList();
    }

    /// <summary>
    /// Shows the next page of shifts.
    /// </summary>
    public void PopulateScheduleListItems()
    {
        PAGE_NUMBER_Shifts++;
        foreach (var item in _shifts.Skip(ManageScheduleEvents.Count).Take(PAGE_SIZE * PAGE_NUMBER_Shifts - ManageScheduleEvents.Count))
            ManageScheduleEvents.Add(item);
    }

    /// <summary>
    /// Shows the next page of open shifts.
    /// </summary>
    public void PopulateOpenShiftsListItems()
    {
        PAGE_NUMBER_Open_Shifts++;
        foreach (var item in _openShiftItems.Skip(OpenShifts.Count).Take(PAGE_SIZE * PAGE_NUMBER_Open_Shifts - OpenShifts.Count))
            OpenShifts.Add(item);
    }

    [RelayCommand]
    private async Task SelectedDateChanged() => await LoadWeek();

    [RelayCommand]
    private async Task PageTabChanged() => await LoadWeek();

    [RelayCommand]
    private async Task RefreshPage() => await LoadWeek();

    [RelayCommand]
    private async Task NavigateToFiltersPage() =>
        await Shell.Current.GoToAsync("ManageScheduleFiltersView", new Dictionary<string, object> { { "Filters", Filters } });

    /// <summary>
    /// The add button: a new shift on the selected day, or publishing the week.
    /// </summary>
    [RelayCommand]
    private async Task InvokeShiftActionSheet()
    {
        var addShift = TextHelper.GetText("AddShift");
        var publish = TextHelper.GetText("PublishSchedule");
        var choice = await Shell.Current.DisplayActionSheet(null, TextHelper.GetText("Cancel"), null, addShift, publish);
        if (choice == addShift)
            await Shell.Current.GoToAsync("AddEditShiftView", new Dictionary<string, object> { { "ShiftDate", SelectedDate } });
        else if (choice == publish)
            await Shell.Current.GoToAsync("PublishScheduleView", new Dictionary<string, object> { { "SelectedDate", SelectedDate } });
    }

    /// <summary>
    /// A tapped card opens its shift for editing.
    /// </summary>
    [RelayCommand]
    private async Task OpenScheduleItem(ScheduleItemModel item)
    {
        if (item?.Shift == null)
            return;
        await Shell.Current.GoToAsync("AddEditShiftView", new Dictionary<string, object> { { "Shift", item.Shift } });
    }
}
