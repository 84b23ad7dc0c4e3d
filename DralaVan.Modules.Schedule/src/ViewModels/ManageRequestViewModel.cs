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
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// The supervisor's shift requests: the pending ones, and all of the selected week, filtered by
/// type and status on RequestFiltersView; a request opens ManageRequestDetailsView.
/// </summary>
[QueryProperty(nameof(RequestFilters), "RequestFilters")]
[QueryProperty(nameof(WidgetPath), "WidgetPath")]
public partial class ManageRequestViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly CultureInfo _culture = new CultureInfo("en-US");
    private const int PageSize = 20;
    private int _pendingPage = 1;
    private int _allPage = 1;
    private bool _pendingHasMore;
    private bool _allHasMore;

    [ObservableProperty] private Filter _requestFilters = new();
    [ObservableProperty] private ObservableCollection<ManageRequestData> _pendingRequests = new();
    [ObservableProperty] private ObservableCollection<ManageRequestData> _allRequests = new();
    [ObservableProperty] private ObservableCollection<TabItem> _tabs = new();
    [ObservableProperty] private TabItem _selectedTab;
    [ObservableProperty] private bool _hasMultipleTabs = true;
    [ObservableProperty] private bool _hasActiveFilters;
    [ObservableProperty] private DateTime _selectedDate = DateTime.Today;
    [ObservableProperty] private string _selectedDateFooter;
    [ObservableProperty] private string _scheduledHoursTotalFormated;
    [ObservableProperty] private ObservableCollection<CalendarEvent> _appointments = new();
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private RefreshObject _refreshObj;

    public ManageRequestViewModel(ILogger logger)
    {
        _logger = logger;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        Tabs.Add(new TabItem { TabId = (int)ManageRequestsTab.Pending, Title = TextHelper.GetText("Pending"), IsSelected = true });
        Tabs.Add(new TabItem { TabId = (int)ManageRequestsTab.All, Title = TextHelper.GetText("All") });
        SelectedTab = Tabs[0];
    }

    /// <summary>
    /// The dashboard tile that opened the page ("Trade", "Cover", "Drop", "Pick Up"): only its
    /// request type shows.
    /// </summary>
    public string WidgetPath
    {
        set
        {
            if (string.IsNullOrEmpty(value))
                return;
            RequestFilters = new Filter
            {
                HideTradeRequests = value != "Trade",
                HideCoverRequests = value != "Cover",
                HideDropRequests = value != "Drop",
                HideOpenRequests = value != "Pick Up",
            };
        }
    }

    public async void OnNavigatedTo()
    {
        if (await ScheduleManager.IsSessionExpired())
            return;
        HasActiveFilters = RequestFilters?.HasActiveFilters == true;
        await LoadSelectedTab();
    }

    private bool IsAllTab => SelectedTab?.TabId == (int)ManageRequestsTab.All;

    private async Task LoadSelectedTab()
    {
        IsRefreshing = false;
        IsLoading = true;
        try
        {
            if (IsAllTab)
            {
                _allPage = 1;
                var page = await GetRequests(_allPage, false);
                AllRequests = new ObservableCollection<ManageRequestData>(page);
                _allHasMore = page.Count == PageSize;
                Appointments = new ObservableCollection<CalendarEvent>(page.Select(r => new CalendarEvent { EventDateTime = StartOf(r) }));
            }
            else
            {
                _pendingPage = 1;
                var page = await GetRequests(_pendingPage, true);
                PendingRequests = new ObservableCollection<ManageRequestData>(page);
                _pendingHasMore = page.Count == PageSize;
            }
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
    /// One page of requests: the pending ones from today on, or all of the selected week.
    /// </summary>
    private async Task<List<ManageRequestData>> GetRequests(int page, bool pendingOnly)
    {
        var f = RequestFilters ?? new Filter();
        DateTime start, end;
        if (pendingOnly)
        {
            start = DateTime.Today;
            end = DateTime.Today.AddYears(1);
        }
        else
        {
            var week = ScheduleManager.GetWeekStartEnd(SelectedDate);
            start = week[0];
            end = week[1];
            SelectedDateFooter = string.Join(" - ", start.ToString("dd", _culture), end.ToString("dd MMM", _culture));
        }
        var response = await ScheduleManager.GetTalvivanService().GetAllRequestsBySupervisor(
            start.ToString("yyyy-MM-ddTHH:mm:ss", _culture), end.ToString("yyyy-MM-ddTHH:mm:ss", _culture), page, PageSize, "startAt",
            f.HideTradeRequests, f.HideCoverRequests, f.HideDropRequests, f.HideOpenRequests,
            pendingOnly ? true : f.HideApprovedRequests, pendingOnly ? true : f.HideRejectedRequests, pendingOnly ? true : f.HideCanceledRequests);
        if (!response.IsSuccessStatusCode)
            return new List<ManageRequestData>();
        return (await ServiceHelper<ManageRequestsResponseModel>.ReadResponse(response))?.Data ?? new List<ManageRequestData>();
    }

    private static DateTime StartOf(ManageRequestData r) =>
        r.ShiftReplaceRequest?.ShiftStartAt ?? r.ShiftOpenRequest?.ShiftStartAt ?? r.ShiftDropRequest?.ShiftStartAt
        ?? r.ShiftTradeRequest?.CurrentEmployeeShift?.StartAt ?? DateTime.MinValue;

    [RelayCommand]
    private async Task LoadMorePendingRequests()
    {
        if (!_pendingHasMore)
            return;
        var page = await GetRequests(++_pendingPage, true);
        _pendingHasMore = page.Count == PageSize;
        foreach (var item in page)
            PendingRequests.Add(item);
    }

    [RelayCommand]
    private async Task LoadMoreAllRequests()
    {
        if (!_allHasMore)
            return;
        var page = await GetRequests(++_allPage, false);
        _allHasMore = page.Count == PageSize;
        foreach (var item in page)
            AllRequests.Add(item);
    }

    [RelayCommand]
    private async Task PageTabChanged() => await LoadSelectedTab();

    [RelayCommand]
    private async Task SelectedDateChanged()
    {
        if (IsAllTab)
            await LoadSelectedTab();
    }

    [RelayCommand]
    private async Task RefreshPendingTab() => await LoadSelectedTab();

    [RelayCommand]
    private async Task RefreshAllTab() => await LoadSelectedTab();

    [RelayCommand]
    private async Task NavigateToRequestsFilters() =>
        await Shell.Current.GoToAsync("RequestFiltersView", new Dictionary<string, object> { { "RequestFilters", RequestFilters } });

    [RelayCommand]
    private async Task OpenRequestDetails(ManageRequestData request)
    {
        if (request == null)
            return;
        await Shell.Current.GoToAsync("ManageRequestDetailsView", new Dictionary<string, object> { { "RequestData", request } });
    }

    [RelayCommand]
    private async Task OpenMyScheduleRequests() => await Shell.Current.GoToAsync("RequestsView");
}
