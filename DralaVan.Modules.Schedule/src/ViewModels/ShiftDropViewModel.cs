using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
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
/// Asks to drop my shift (the one in IAppUtil.ShiftDetails), with an optional note.
/// </summary>
public partial class ShiftDropViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    [ObservableProperty] private NextShiftDetails _myShift;
    [ObservableProperty] private string _dropReasonNote;

    public ShiftDropViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
    }

    public void OnNavigatedTo()
    {
        MyShift = ScheduleManager.GetAppUtil().ShiftDetails;
        DropReasonNote = null;
    }

    [RelayCommand]
    private async Task Back() => await GoBack();

    [RelayCommand]
    private async Task SendRequest()
    {
        try
        {
            _activityIndicator?.ShowActivityIndicator();
            var request = new ShiftDropSendRequestModel
            {
                ShiftId = new ShiftTradeData
                {
                    IsRepeated = MyShift.IsRepeated,
                    RepeatedShiftDate = MyShift.RepeatedShiftDate,
                    RepeatedShiftId = MyShift.RepeatedShiftId,
                    ScheduledShiftId = MyShift.Id
                },
                SubmitNote = DropReasonNote ?? ""
            };
            var response = await ScheduleManager.GetTalvivanService().PostDropRequest(request);
            if (response.IsSuccessStatusCode)
            {
                _activityIndicator?.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullySentRequest"), true);
                _logger.TrackEvent("Drop request sent");
                await Shell.Current.GoToAsync("../../");
            }
            else
            {
                var errorData = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
                foreach (var item in errorData?.Result?.ErrorsOrWarnings ?? new List<string> { TextHelper.GetText("SomethingWentWrong") })
                    _toastHelper.ShowToast(item, false);
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
        finally
        {
            _activityIndicator?.HideActivityIndicator();
        }
    }
}
