using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// A request I sent, which I can cancel while it is pending.
/// </summary>
[QueryProperty(nameof(RequestDetails), "RequestDetails")]
public partial class RequestDetailsViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    [ObservableProperty] private ReceivedRequestData _requestDetails;
    [ObservableProperty] private string _requestTypeText;
    [ObservableProperty] private string _shiftDuration;
    [ObservableProperty] private string _location;
    [ObservableProperty] private string _note;
    [ObservableProperty] private RequestStatus? _status;
    [ObservableProperty] private bool _canCancel;

    public RequestDetailsViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
    }

    /// <summary>
    /// Reports the screen as opened.
    /// </summary>
    public void TrackScreen(string screenName) => _logger.TrackEvent(screenName);

    public void OnNavigatedTo()
    {
        if (RequestDetails?.ShiftTradePickupModel is { } trade)
        {
            RequestTypeText = TextHelper.GetText("TradeShift");
            ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(trade.CurrentEmployeeShift.StartAt, trade.CurrentEmployeeShift.EndAt);
            Location = trade.CurrentEmployeeShift.LocationName;
            Note = trade.SubmitNote;
            Status = trade.Status;
        }
        else if (RequestDetails?.ShiftReplacePickupModel is { } cover)
        {
            RequestTypeText = TextHelper.GetText("CoverShift");
            ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(cover.CoverRequestStartAt, cover.CoverRequestEndAt);
            Location = cover.LocationName;
            Note = cover.SubmitNote;
            Status = cover.Status;
        }
        else if (RequestDetails?.OpenShiftPickupModel is { } open)
        {
            RequestTypeText = TextHelper.GetText("OpenShift");
            ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(open.StartAt, open.EndAt);
            Location = open.LocationName;
            Note = open.SubmitNote;
            Status = open.Status;
        }
        CanCancel = Status == RequestStatus.Pending;
    }

    [RelayCommand]
    private async Task Back() => await GoBack();

    [RelayCommand]
    private async Task CancelRequest()
    {
        if (await ScheduleManager.IsSessionExpired())
            return;
        try
        {
            _activityIndicator?.ShowActivityIndicator();
            var service = ScheduleManager.GetTalvivanService();
            HttpResponseMessage response;
            if (RequestDetails.ShiftTradePickupModel is { } trade)
                response = await service.CancelTradeRequest(trade.ShiftRequestId);
            else if (RequestDetails.ShiftReplacePickupModel is { } cover)
                response = await service.CancelCoverRequest(cover.ShiftRequestId);
            else
                response = await service.CancelOpenShiftRequest(RequestDetails.OpenShiftPickupModel.ShiftRequestId.GetValueOrDefault());
            _activityIndicator?.HideActivityIndicator();
            if (response.IsSuccessStatusCode)
            {
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyCanceledRequest"), true);
                await GoBack();
            }
            else
            {
                var result = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
                foreach (var error in result?.Result?.ErrorsOrWarnings ?? new List<string> { TextHelper.GetText("SomethingWentWrong") })
                    _toastHelper.ShowToast(error, false);
            }
        }
        catch (Exception e)
        {
            _activityIndicator?.HideActivityIndicator();
            _logger.ReportException(e);
        }
    }
}
