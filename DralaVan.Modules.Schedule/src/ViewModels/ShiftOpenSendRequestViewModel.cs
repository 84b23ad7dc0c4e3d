using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// Asks for an open shift, with an optional note (required where the client says so).
/// </summary>
[QueryProperty(nameof(RequestDetails), "RequestDetails")]
public partial class ShiftOpenSendRequestViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    [ObservableProperty] private ReceivedRequestData _requestDetails;
    [ObservableProperty] private string _shiftDuration;
    [ObservableProperty] private string _shiftDayName;
    [ObservableProperty] private string _shiftDate;
    [ObservableProperty] private string _shiftColor;
    [ObservableProperty] private string _tradeReasonNote;

    public ICommand GoBackCommand { get; }
    public ICommand SendRequestCommand { get; }

    public ShiftOpenSendRequestViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
        GoBackCommand = new Command(async () => await GoBack());
        SendRequestCommand = new Command(async () => await SendRequest());
    }

    public async Task SendRequest()
    {
        if (ScheduleManager.GetUserSettings().RequireNotesForShiftPickup && string.IsNullOrWhiteSpace(TradeReasonNote))
        {
            _toastHelper.ShowToast(TextHelper.GetText("NoteIsRequired"), false);
            return;
        }
        try
        {
            _activityIndicator?.ShowActivityIndicator();
            var openShift = RequestDetails.OpenShiftPickupModel;
            var request = new ShiftOpenSendRequestModel
            {
                ShiftId = new ShiftIdModel
                {
                    ScheduledShiftId = openShift.ShiftId,
                    RepeatedShiftId = openShift.RepeatedShiftId,
                    RepeatedShiftDate = openShift.RepeatedShiftDate,
                    IsRepeated = openShift.RepeatedShiftId.HasValue,
                    IsShiftIdSet = openShift.ShiftId.HasValue,
                },
                SubmitNote = TradeReasonNote ?? ""
            };
            var response = await ScheduleManager.GetTalvivanService().SendRequestForOpenShift(request);
            _activityIndicator?.HideActivityIndicator();
            if (response.IsSuccessStatusCode)
            {
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullySentRequest"), true);
                _logger.TrackEvent("Open shift request sent");
                await Shell.Current.GoToAsync("../../");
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
