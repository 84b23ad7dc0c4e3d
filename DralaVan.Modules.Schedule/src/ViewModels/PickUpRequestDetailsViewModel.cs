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
/// A shift offered to me (an open shift, a coworker's cover request or a trade); the page's
/// OnNavigatedTo fills the labels for its type, and the action picks it up (or cancels my open
/// shift request).
/// </summary>
[QueryProperty(nameof(RequestDetails), "RequestDetails")]
[QueryProperty(nameof(RequestType), "RequestType")]
public partial class PickUpRequestDetailsViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    [ObservableProperty] private ReceivedRequestData _requestDetails;
    [ObservableProperty] private ShiftRequestType _requestType;
    [ObservableProperty] private bool _isTradeRequest;
    [ObservableProperty] private bool _isOpenShiftRequest;
    [ObservableProperty] private bool _isCoverRequest;
    [ObservableProperty] private bool _isLoading = true;
    [ObservableProperty] private string _shiftFullDateFormat;
    [ObservableProperty] private List<BreakRuleFormated> _breakRulesFormatted;
    [ObservableProperty] private string _shiftDuration;
    [ObservableProperty] private bool _isStatusVisible;
    [ObservableProperty] private bool _isPickUpButtonEnabled;
    [ObservableProperty] private string _actionButtonText;
    [ObservableProperty] private string _shiftColor;
    [ObservableProperty] private string _profilePicture;
    [ObservableProperty] private bool _isButtonVisible;
    [ObservableProperty] private string _myShiftDuration;
    [ObservableProperty] private string _myShiftDayName;
    [ObservableProperty] private string _myShiftDate;
    [ObservableProperty] private string _myShiftColor;
    [ObservableProperty] private string _anotherEmployeeShiftDuration;
    [ObservableProperty] private string _anotherEmployeeShiftDayName;
    [ObservableProperty] private string _anotherEmployeeShiftDate;
    [ObservableProperty] private string _anotherEmployeeShiftColor;

    public bool HasEmployeeProfilePictureView => ScheduleManager.HasEmployeeProfilePictureView();

    public PickUpRequestDetailsViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
        ActionButtonText = TextHelper.GetText("PickUpShift");
        _logger.TrackEvent("Pick up request details screen loaded");
    }

    /// <summary>
    /// An open shift I already asked for (status shown) offers to cancel; otherwise to pick it up.
    /// </summary>
    public void SetShiftActionsBtnProperties()
    {
        ActionButtonText = IsPickUpButtonEnabled ? TextHelper.GetText("PickUpShift") : TextHelper.GetText("CancelRequest");
        IsButtonVisible = true;
    }

    /// <summary>
    /// A trade can be picked up while it is pending, I have not answered it yet, and the client
    /// allows trades.
    /// </summary>
    public bool IsPickUpButtonVisible()
    {
        var trade = RequestDetails.ShiftTradePickupModel;
        return trade.Status == RequestStatus.Pending
               && trade.CurrentEmployeeShift?.PickUpStatus == null
               && ScheduleManager.GetUserSettings().EmployeesCanTradeShifts;
    }

    /// <summary>
    /// The open shift's breaks: its break rules and breaks, or Break1/Break2 where it has no rules.
    /// </summary>
    public List<BreakRuleFormated> GetBreakRulesFormatted()
    {
        var model = RequestDetails.OpenShiftPickupModel;
        var formattedRules = new List<BreakRuleFormated>();
        foreach (var item in model.BreakRules ?? Array.Empty<BreakRuleModel>())
        {
            formattedRules.Add(new BreakRuleFormated
            {
                BreakStartAt = model.StartAt.AddHours(item.MinimumHours).ToString("hh:mm tt"),
                BreakEndAt = model.StartAt.AddHours(item.MinimumHours).AddMinutes(item.BreakInMinutes).ToString("hh:mm tt"),
                BreakType = item.Paid ? TextHelper.GetText("Paid") : TextHelper.GetText("Unpaid")
            });
        }
        foreach (var item in model.Breaks ?? Enumerable.Empty<DralaVan.Shared.Models.Schedule.Break>())
        {
            formattedRules.Add(new BreakRuleFormated
            {
                BreakStartAt = item.StartTime.ToString(@"hh\:mm"),
                BreakEndAt = item.EndTime.ToString(@"hh\:mm"),
                BreakType = TextHelper.GetText("Unpaid")
            });
        }
        if ((model.BreakRules == null || model.BreakRules.Length == 0) && model.Break1Start.HasValue)
        {
            formattedRules.Add(new BreakRuleFormated
            {
                BreakStartAt = DateTime.Today.Add(model.Break1Start.Value).ToString("hh:mm tt"),
                BreakEndAt = DateTime.Today.Add(model.Break1End.Value).ToString("hh:mm tt"),
                BreakType = TextHelper.GetText("Unpaid")
            });
        }
        return formattedRules;
    }

    [RelayCommand]
    private async Task Back() => await GoBack();

    /// <summary>
    /// Picks the offered shift up: an open shift goes on to ShiftOpenSendRequestView (or cancels
    /// my request), a cover or trade is picked up at once.
    /// </summary>
    [RelayCommand]
    private async Task PickUp()
    {
        if (await ScheduleManager.IsSessionExpired())
            return;
        try
        {
            HttpResponseMessage response;
            switch (RequestType)
            {
                case ShiftRequestType.OpenShift when IsPickUpButtonEnabled:
                    _logger.TrackEvent("Pick up open shift request created");
                    await Shell.Current.GoToAsync("ShiftOpenSendRequestView", new Dictionary<string, object> { { "RequestDetails", RequestDetails } });
                    return;
                case ShiftRequestType.OpenShift:
                    _activityIndicator?.ShowActivityIndicator();
                    response = await ScheduleManager.GetTalvivanService().CancelOpenShiftRequest(RequestDetails.OpenShiftPickupModel.ShiftRequestId.GetValueOrDefault());
                    break;
                case ShiftRequestType.Cover:
                    _activityIndicator?.ShowActivityIndicator();
                    response = await ScheduleManager.GetTalvivanService().PickUpCoverRequest(RequestDetails.ShiftReplacePickupModel.ShiftRequestId);
                    break;
                case ShiftRequestType.Trade:
                    _activityIndicator?.ShowActivityIndicator();
                    response = await ScheduleManager.GetTalvivanService().PickUpTradeRequest(RequestDetails.ShiftTradePickupModel.CurrentEmployeeShift.ShiftRequestOptionId.GetValueOrDefault());
                    break;
                default:
                    return;
            }
            _activityIndicator?.HideActivityIndicator();
            if (response.IsSuccessStatusCode)
            {
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullySentRequest"), true);
                _logger.TrackEvent("Pick up request sent");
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
