using DralaVan.Shared.Enums;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// The request filters RequestFiltersView hands back to the request lists: the types and
/// statuses to hide, the date range (as the request filter text) and the coworker.
/// </summary>
public class Filter
{
    public bool? HideTradeRequests { get; set; }
    public bool? HideCoverRequests { get; set; }
    public bool? HideDropRequests { get; set; }
    public bool? HideOpenRequests { get; set; }
    public bool? HidePendingRequests { get; set; }
    public bool? HideApprovedRequests { get; set; }
    public bool? HideRejectedRequests { get; set; }
    public bool? HideCanceledRequests { get; set; }
    public string StartAt { get; set; }
    public string EndAt { get; set; }
    public Guid? SelectedEmployeeId { get; set; }

    public bool HasActiveFilters =>
        HideTradeRequests == true || HideCoverRequests == true || HideDropRequests == true || HideOpenRequests == true ||
        HidePendingRequests == true || HideApprovedRequests == true || HideRejectedRequests == true || HideCanceledRequests == true ||
        SelectedEmployeeId.HasValue;
}

/// <summary>
/// A request type check box of the filters.
/// </summary>
public class RequestTypeData : PropertyChangedNotifier
{
    private bool _isChecked;
    public ShiftRequestType ShiftRequestType { get; set; }
    public string Text { get; set; }
    public bool IsChecked { get => _isChecked; set => SetProperty(ref _isChecked, value); }
}

/// <summary>
/// A request status check box of the filters.
/// </summary>
public class RequestStatusData : PropertyChangedNotifier
{
    private bool _isChecked;
    public RequestStatus RequestStatus { get; set; }
    public string Text { get; set; }
    public bool IsChecked { get => _isChecked; set => SetProperty(ref _isChecked, value); }
}
