/*
 * Builds and posts a shift trade request that offers the user's own shift in exchange for the
 * shifts they picked. SelectedShifts arrives as a Shell query parameter, and OnNavigatedTo loads
 * MyShift from the schedule manager, so it must run before SendRequest reads MyShift. SendRequest
 * converts both sides into ShiftTradeData records and posts them. On success it shows a toast and
 * moves back two pages; on failure it shows one toast per server message.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

[QueryProperty(nameof(SelectedShifts), nameof(SelectedShifts))]
public partial class ShiftTradeSendRequestViewModel : ViewModelBase
{
    [ObservableProperty] 
    public NextShiftDetails _myShift;

    [ObservableProperty] 
    public ObservableCollection<UserCalendarEventModel> _selectedShifts;

    [ObservableProperty] 
    public bool _shouldShowSelectedShifts;

    [ObservableProperty]
    public string _tradeReasonNote;

    private int _chevronRotationSelected;

    public int ChevronRotationSelected
    {
        // The getter ignores the backing field and derives the angle from
        // ShouldShowSelectedShifts: 90 when expanded, 0 when collapsed. The setter only raises
        // change notification.
        get => ShouldShowSelectedShifts ? 90 : 0;
        set => SetProperty(ref _chevronRotationSelected, value);
    }

    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    public ShiftTradeSendRequestViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
        _logger.TrackEvent("Trade Request Send screen loaded");
    }

    public void OnNavigatedTo()
    {
        try
        {
            MyShift = ScheduleManager.GetAppUtil().ShiftDetails;
            // Each visit to the page starts with the selected-shift list collapsed.
            ShouldShowSelectedShifts = false;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }


    [RelayCommand]
    private void ExpandSelectedShifts()
    {
        ShouldShowSelectedShifts = !ShouldShowSelectedShifts;
        // The getter depends on another property, so this assignment is what raises
        // PropertyChanged and makes the view rotate the chevron.
        ChevronRotationSelected = ShouldShowSelectedShifts ? 90 : 0;
    }
    

    [RelayCommand]
    private async Task SendRequest()
    {
        try
        {
            _activityIndicator?.ShowActivityIndicator();
            var shiftData = new ShiftTradeData()
            {
                IsRepeated = MyShift.IsRepeated,
                RepeatedShiftDate = MyShift.RepeatedShiftDate,
                RepeatedShiftId = MyShift.RepeatedShiftId,
                ScheduledShiftId = MyShift.Id
            };
            var shiftOptionIds = new List<ShiftTradeData>();

            foreach (var item in SelectedShifts)
            {
                shiftOptionIds.Add(new ShiftTradeData()
                {
                    IsRepeated = item.RepeatedShiftId.HasValue,
                    RepeatedShiftDate = item.RepeatedShiftDate,
                    RepeatedShiftId = item.RepeatedShiftId,
                    ScheduledShiftId = item.ShiftId
                });
            }

            var requestTradeData= new ShiftTradeSendRequestModel()
            {
                ShiftId = shiftData,
                SubmitNote = TradeReasonNote ?? "",
                ShiftTradeOptionIds = shiftOptionIds
            };
            var response = await ScheduleManager.GetTalvivanService().PostTradeRequest(requestTradeData);
            if (response.IsSuccessStatusCode)
            {
                // The indicator is hidden before navigating away; the finally block hides it again
                // on every path.
                _activityIndicator?.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullySentRequest"), true);

                _logger.TrackEvent("Trade request sent");
                // "../../" pops two pages off the Shell navigation stack.
                await Shell.Current.GoToAsync("../../");
            }
            else
            {
            // The error body is parsed as ShiftRequestsResponseModel, and each entry in
            // ErrorsOrWarnings becomes its own failure toast.
            var errorData = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
            var errors = errorData.Result.ErrorsOrWarnings;
            foreach (var item in errors)
            {
                _toastHelper.ShowToast(item, false);
            }
            }
        }
        catch (Exception e)
        {
            // Any exception, for example when MyShift or SelectedShifts is null, is only logged
            // and the user sees no toast.
            _logger.ReportException(e);
        }
        finally
        {
            _activityIndicator?.HideActivityIndicator();
        }
    }
}
