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
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// My shift requests: the ones I sent (trade, cover, drop, open shift) and the ones sent to me,
/// filtered on RequestFiltersView.
/// </summary>
[QueryProperty(nameof(RequestFilters), "RequestFilters")]
public partial class RequestsViewModel : ViewModelBase
{
    private const int SentTab = 0;
    private const int ReceivedTab = 1;
    private const int PageSize = 20;
    private readonly ILogger _logger;
    private readonly CultureInfo _culture = new CultureInfo("en-US");
    private int _sentPage = 1;
    private int _receivedPage = 1;

    [ObservableProperty] private Filter _requestFilters = new();
    [ObservableProperty] private ObservableCollection<ReceivedRequestData> _sentRequests = new();
    [ObservableProperty] private ObservableCollection<ReceivedRequestData> _receivedRequests = new();
    [ObservableProperty] private ObservableCollection<TabItem> _tabs = new();
    [ObservableProperty] private TabItem _selectedTab;
    [ObservableProperty] private bool _hasMultipleTabs = true;
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private RefreshObject _refreshObj;
    [ObservableProperty] private int _remainingItemsThresholdSentRequests = 1;
    [ObservableProperty] private int _remainingItemsThresholdReceivedRequests = 1;

    public RequestsViewModel(ILogger logger)
    {
        _logger = logger;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        Tabs.Add(new TabItem { TabId = SentTab, Title = TextHelper.GetText("Sent"), IsSelected = true });
        Tabs.Add(new TabItem { TabId = ReceivedTab, Title = TextHelper.GetText("Received") });
        SelectedTab = Tabs[0];
    }

    public async void OnNavigatedTo()
    {
        if (await ScheduleManager.IsSessionExpired())
            return;
        await LoadSelectedTab();
    }

    private bool IsReceivedTab => SelectedTab?.TabId == ReceivedTab;

    private async Task LoadSelectedTab()
    {
        IsRefreshing = false;
        IsLoading = true;
        try
        {
            if (IsReceivedTab)
            {
                _receivedPage = 1;
                var page = await GetRequests(_receivedPage, true);
                ReceivedRequests = new ObservableCollection<ReceivedRequestData>(page);
                RemainingItemsThresholdReceivedRequests = page.Count == PageSize ? 1 : -1;
            }
            else
            {
                _sentPage = 1;
                var page = await GetRequests(_sentPage, false);
                SentRequests = new ObservableCollection<ReceivedRequestData>(page);
                RemainingItemsThresholdSentRequests = page.Count == PageSize ? 1 : -1;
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

    private async Task<List<ReceivedRequestData>> GetRequests(int page, bool received)
    {
        var f = RequestFilters ?? new Filter();
        var start = f.StartAt ?? DateTime.Today.ToString("yyyy-MM-ddT00:00:00", _culture);
        var end = f.EndAt ?? DateTime.Today.AddDays(14).ToString("yyyy-MM-ddT23:59:59", _culture);
        var service = ScheduleManager.GetTalvivanService();
        if (received)
        {
            var result = await service.GetReceivedRequests(start, end, page, PageSize, "startAt",
                f.HideTradeRequests, f.HideCoverRequests, f.HideDropRequests, f.HideOpenRequests, f.HidePendingRequests,
                f.HideApprovedRequests, f.HideRejectedRequests, f.HideCanceledRequests, f.SelectedEmployeeId);
            return result?.Data ?? new List<ReceivedRequestData>();
        }
        var response = await service.GetSentRequests(start, end, page, PageSize, "startAt",
            f.HideTradeRequests, f.HideCoverRequests, f.HideDropRequests, f.HideOpenRequests, f.HidePendingRequests,
            f.HideApprovedRequests, f.HideRejectedRequests, f.HideCanceledRequests, f.SelectedEmployeeId);
        if (!response.IsSuccessStatusCode)
            return new List<ReceivedRequestData>();
        return (await ServiceHelper<RequestsSentResponseModel>.ReadResponse(response))?.Data ?? new List<ReceivedRequestData>();
    }

    [RelayCommand]
    private async Task SwapTabs() => await LoadSelectedTab();

    [RelayCommand]
    private async Task RefreshSentRequests() => await LoadSelectedTab();

    [RelayCommand]
    private async Task RefreshReceivedRequests() => await LoadSelectedTab();

    [RelayCommand]
    private async Task LoadMoreSentRequests()
    {
        var page = await GetRequests(++_sentPage, false);
        RemainingItemsThresholdSentRequests = page.Count == PageSize ? 1 : -1;
        foreach (var item in page)
            SentRequests.Add(item);
    }

    [RelayCommand]
    private async Task LoadMoreReceivedRequests()
    {
        var page = await GetRequests(++_receivedPage, true);
        RemainingItemsThresholdReceivedRequests = page.Count == PageSize ? 1 : -1;
        foreach (var item in page)
            ReceivedRequests.Add(item);
    }

    [RelayCommand]
    private async Task NavigateToRequestsFilters() =>
        await Shell.Current.GoToAsync("RequestFiltersView", new Dictionary<string, object>
        {
            { "RequestFilters", RequestFilters },
            { "IsOriginManageSchedule", false },
        });

    [RelayCommand]
    private async Task OpenRequestDetails(ReceivedRequestData request)
    {
        if (request != null)
            await Shell.Current.GoToAsync("RequestDetailsView", new Dictionary<string, object> { { "RequestDetails", request } });
    }

    [RelayCommand]
    private async Task OpenPickupRequestDetails(ReceivedRequestData request)
    {
        if (request != null)
            await Shell.Current.GoToAsync("PickUpRequestDetailsView", new Dictionary<string, object>
            {
                { "RequestDetails", request },
                { "RequestType", request.ShiftRequestType },
            });
    }
}
