using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// Filters of the request lists: request types and statuses, and for my requests also a date
/// range and a coworker. Apply hands them back as "RequestFilters". Opened from the manager's
/// requests (IsOriginManageSchedule) only types and statuses show.
/// </summary>
[QueryProperty(nameof(RequestFilters), "RequestFilters")]
[QueryProperty(nameof(IsOriginManageSchedule), "IsOriginManageSchedule")]
[QueryProperty(nameof(SelectedItems), "selectedItems")]
[QueryProperty(nameof(IsBackNavigation), "isBackNavigation")]
public partial class RequestFiltersViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly CultureInfo _culture = new CultureInfo("en-US");

    [ObservableProperty] private Filter _requestFilters;
    [ObservableProperty] private bool _isOriginManageSchedule = true;
    [ObservableProperty] private string _fromDate;
    [ObservableProperty] private string _toDate;
    [ObservableProperty] private string _dropdownsTitle;
    [ObservableProperty] private List<string> _scheduleFilters = new();
    [ObservableProperty] private ExpandedScheduleFiltersModel _expandedScheduleFilters = new();
    [ObservableProperty] private ExpandedSelectedItemsModel _expandedSelectedItemsFilters = new();
    [ObservableProperty] private ObservableCollection<RequestTypeData> _requestTypes;
    [ObservableProperty] private ObservableCollection<RequestStatusData> _requestStatuses;

    public RequestFiltersViewModel(ILogger logger)
    {
        _logger = logger;
        DropdownsTitle = TextHelper.GetText("Filters");
        Reset();
    }

    /// <summary>
    /// The coworker chosen on SelectDropdownOptionsView.
    /// </summary>
    public List<DropdownModel> SelectedItems
    {
        set => ExpandedSelectedItemsFilters.SelectedEmployees = new ObservableCollection<EmployeeBasicInfoMobile>(
            value.Select(x => new EmployeeBasicInfoMobile(x.Id, x.Name, null) { IsSelected = true }));
    }

    public bool IsBackNavigation { get; set; }

    public async void OnNavigatedTo()
    {
        // Coming back from the coworker list keeps the choices made here.
        if (IsBackNavigation)
        {
            IsBackNavigation = false;
            return;
        }
        var f = RequestFilters ?? new Filter();
        Check(ShiftRequestType.Trade, f.HideTradeRequests);
        Check(ShiftRequestType.Cover, f.HideCoverRequests);
        Check(ShiftRequestType.Drop, f.HideDropRequests);
        Check(ShiftRequestType.OpenShift, f.HideOpenRequests);
        Check(RequestStatus.Pending, f.HidePendingRequests);
        Check(RequestStatus.Approved, f.HideApprovedRequests);
        Check(RequestStatus.Rejected, f.HideRejectedRequests);
        Check(RequestStatus.Canceled, f.HideCanceledRequests);
        if (f.StartAt != null) FromDate = DateTimeHelper.Get_enUS_DateString(DateTime.Parse(f.StartAt, _culture));
        if (f.EndAt != null) ToDate = DateTimeHelper.Get_enUS_DateString(DateTime.Parse(f.EndAt, _culture));

        if (IsOriginManageSchedule)
            return;
        try
        {
            var response = await ScheduleManager.GetTalvivanService().GetEmployeesForRequestsFilter();
            var employees = response.IsSuccessStatusCode
                ? await ServiceHelper<List<EmployeeBasicInfoMobile>>.ReadResponse(response) ?? new()
                : new List<EmployeeBasicInfoMobile>();
            ExpandedScheduleFilters = new ExpandedScheduleFiltersModel { EmployeesFilterItems = employees };
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    private void Check(ShiftRequestType type, bool? hidden)
    {
        foreach (var item in RequestTypes.Where(t => t.ShiftRequestType == type))
            item.IsChecked = hidden != true;
    }

    private void Check(RequestStatus status, bool? hidden)
    {
        foreach (var item in RequestStatuses.Where(s => s.RequestStatus == status))
            item.IsChecked = hidden != true;
    }

    private bool? Hidden(ShiftRequestType type) => RequestTypes.FirstOrDefault(t => t.ShiftRequestType == type)?.IsChecked == false;

    private bool? Hidden(RequestStatus status) => RequestStatuses.FirstOrDefault(s => s.RequestStatus == status)?.IsChecked == false;

    [RelayCommand]
    private void RequestTypeCheckBoxTapped(RequestTypeData item)
    {
        if (item != null)
            item.IsChecked = !item.IsChecked;
    }

    [RelayCommand]
    private void RequestStatusCheckBoxTapped(RequestStatusData item)
    {
        if (item != null)
            item.IsChecked = !item.IsChecked;
    }

    [RelayCommand]
    private void Reset()
    {
        RequestTypes = new ObservableCollection<RequestTypeData>
        {
            new RequestTypeData { ShiftRequestType = ShiftRequestType.Trade, IsChecked = true, Text = TextHelper.GetText("Trade") },
            new RequestTypeData { ShiftRequestType = ShiftRequestType.Cover, IsChecked = true, Text = TextHelper.GetText("Cover") },
            new RequestTypeData { ShiftRequestType = ShiftRequestType.Drop, IsChecked = true, Text = TextHelper.GetText("Drop") },
            new RequestTypeData { ShiftRequestType = ShiftRequestType.OpenShift, IsChecked = true, Text = TextHelper.GetText("OpenShift") },
        };
        RequestStatuses = new ObservableCollection<RequestStatusData>
        {
            new RequestStatusData { RequestStatus = RequestStatus.Pending, IsChecked = true, Text = TextHelper.GetText("Pending") },
            new RequestStatusData { RequestStatus = RequestStatus.Approved, IsChecked = true, Text = TextHelper.GetText("Approved") },
            new RequestStatusData { RequestStatus = RequestStatus.Rejected, IsChecked = true, Text = TextHelper.GetText("Rejected") },
            new RequestStatusData { RequestStatus = RequestStatus.Canceled, IsChecked = true, Text = TextHelper.GetText("Canceled") },
        };
        FromDate = DateTimeHelper.Get_enUS_DateString(DateTime.Today);
        ToDate = DateTimeHelper.Get_enUS_DateString(DateTime.Today.AddDays(14));
        ExpandedSelectedItemsFilters = new ExpandedSelectedItemsModel();
    }

    [RelayCommand]
    private async Task ApplyFilters()
    {
        var filters = new Filter
        {
            HideTradeRequests = Hidden(ShiftRequestType.Trade),
            HideCoverRequests = Hidden(ShiftRequestType.Cover),
            HideDropRequests = Hidden(ShiftRequestType.Drop),
            HideOpenRequests = Hidden(ShiftRequestType.OpenShift),
            HidePendingRequests = Hidden(RequestStatus.Pending),
            HideApprovedRequests = Hidden(RequestStatus.Approved),
            HideRejectedRequests = Hidden(RequestStatus.Rejected),
            HideCanceledRequests = Hidden(RequestStatus.Canceled),
            StartAt = IsOriginManageSchedule ? null : Convert.ToDateTime(FromDate, _culture).ToString("yyyy-MM-ddT00:00:00", _culture),
            EndAt = IsOriginManageSchedule ? null : Convert.ToDateTime(ToDate, _culture).ToString("yyyy-MM-ddT23:59:59", _culture),
            SelectedEmployeeId = ExpandedSelectedItemsFilters?.SelectedEmployees?.FirstOrDefault()?.Id,
        };
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "RequestFilters", filters } });
    }
}
