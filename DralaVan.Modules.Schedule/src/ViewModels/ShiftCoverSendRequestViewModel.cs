/*
 * A screen state that sends a shift cover request to the chosen colleagues. Shell navigation fills
 * the selected employees, the from and to times and the whole-shift flag through query properties.
 * OnNavigatedTo then loads the user's shift from ScheduleManager and builds the time label.
 * SendRequest turns that state into a ShiftCoverSendRequestModel and posts it. On success it shows
 * a toast and navigates back; on failure it shows each returned error as a toast.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using System.Windows.Input;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Managers;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

[QueryProperty(nameof(SelectedEmployees), nameof(SelectedEmployees))]
[QueryProperty(nameof(FromTime), "FromTimeWithDate")]
[QueryProperty(nameof(ToTime), "ToTimeWithDate")]
[QueryProperty(nameof(IsWholeShift), nameof(IsWholeShift))]
public partial class ShiftCoverSendRequestViewModel : ViewModelBase
{
    private ILogger _logger;
    private IActivityIndicator _activityIndicator;
    private IToast _toastHelper;

    [ObservableProperty] public ObservableCollection<UserCalendarEventModel> _selectedEmployees;
    [ObservableProperty] public NextShiftDetails _myShift;
    [ObservableProperty] public bool _shouldShowSelectedEmployees;
    /// <summary>
    /// The stored value is never read back: the getter below computes the rotation from
    /// ShouldShowSelectedEmployees, so assigning this only raises a change notification.
    /// </summary>
    private int _chevronRotationSelected;
    [ObservableProperty] public string _tradeReasonNote;
    
    [ObservableProperty] public bool _isWholeShift;
    [ObservableProperty] public DateTime _fromTime;
    [ObservableProperty] public DateTime _toTime;
    [ObservableProperty] public string _shiftTime;
    public ICommand ExpandSelectedEmployeesCommand { get; }
    public ICommand SendRequestCommand { get; }

    public int ChevronRotationSelected
    {
        // The list is expanded at 0 degrees and collapsed at 270.
        get => ShouldShowSelectedEmployees ? 0 : 270;
        set => SetProperty(ref _chevronRotationSelected, value, nameof(ChevronRotationSelected));
    }

    public ShiftCoverSendRequestViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;

        ExpandSelectedEmployeesCommand = new Command(ExpandSelectedEmployees);
        SendRequestCommand = new Command(async () => await SendRequest());
        _logger.TrackEvent("Send Cover request screen loaded");
    }

    public void OnNavigatedTo()
    {
        try
        {
            // SendRequest reads this shift, so it must be loaded here before a request is sent.
            MyShift = ScheduleManager.GetAppUtil().ShiftDetails;
            
            // The generated setter only notifies when the value changes, so setting false and then
            // true makes the view refresh even if the flag was already true.
            ShouldShowSelectedEmployees = false;
            ShouldShowSelectedEmployees = true;

            var time = ToTime.Subtract(FromTime);

            // 09:00 to 11:30 gives 2h30min, and 09:00 to 11:00 gives 2h. TimeSpan.Hours is only
            // the hour part, so any whole days in the span are not shown.
            string formattedTime = time.Minutes == 0 ? $"{time.Hours}h" : $"{time.Hours}h{time.Minutes}min";

            var fromTime = DateTime.Parse(FromTime.ToString());
            var toTime = DateTime.Parse(ToTime.ToString());
            
            // A whole shift uses the shift's own duration text. A part shift shows a 12-hour range
            // with its length, for example "01:00 PM - 03:30 PM • 2h30min".
            ShiftTime = IsWholeShift ? MyShift.ShiftDuration : $"{fromTime:hh:mm tt} - {toTime:hh:mm tt} • {formattedTime}";
             
            
            ChevronRotationSelected = ShouldShowSelectedEmployees ? 270 : 0;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    void ExpandSelectedEmployees()
    {
        ShouldShowSelectedEmployees = !ShouldShowSelectedEmployees;
        ChevronRotationSelected = ShouldShowSelectedEmployees ? 270 : 0;
    }

    public async Task SendRequest()
    {
        try
        {
            _activityIndicator.ShowActivityIndicator();
            // Identifies the shift being covered, including its repeat details, from the shift
            // loaded in OnNavigatedTo.
            var shiftTrade = new ShiftTradeData()
            {
                RepeatedShiftDate = MyShift.RepeatedShiftDate, 
                RepeatedShiftId = MyShift.RepeatedShiftId, 
                ScheduledShiftId = MyShift.Id, 
                IsRepeated = MyShift.IsRepeated
            };
            var candidateEmployeeIds = new List<Guid>();
            foreach (var item in SelectedEmployees)
            {
                // An employee with no id is sent as Guid.Empty.
                candidateEmployeeIds.Add(item.EmployeeId.GetValueOrDefault());
            }

            // A whole shift takes its start and end from the shift, where a missing value becomes
            // DateTime.MinValue. A part shift splits FromTime and ToTime into a date and a time of
            // day.
            var actualShiftsDto = new ShiftCoverSendRequestModel
            {
                ShiftId = shiftTrade,
                CandidateEmployeeIds = candidateEmployeeIds,
                PartShiftStartDate = IsWholeShift ? MyShift.StartAt.GetValueOrDefault() : FromTime.Date,
                PartShiftStartTime = IsWholeShift ? MyShift.StartAt.GetValueOrDefault().TimeOfDay : FromTime.TimeOfDay,
                PartShiftEndDate = IsWholeShift ? MyShift.EndAt.GetValueOrDefault() : ToTime.Date,
                PartShiftEndTime = IsWholeShift ? MyShift.EndAt.GetValueOrDefault().TimeOfDay : ToTime.TimeOfDay,
                ReplaceWholeShift = IsWholeShift ? 1 : 0,
                SubmitNote = TradeReasonNote ?? ""
            };

            var response =
                await ScheduleManager.GetTalvivanService()
                    .PostCoverRequest(actualShiftsDto);
            if (response.IsSuccessStatusCode)
            {
                _activityIndicator.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullySentRequest"), true, false, false);
                _logger.TrackEvent("Cover request sent");
                // Pops two pages off the Shell navigation stack.
                await Shell.Current.GoToAsync("../../");
            }
            else
            {
                // Reads the error body of a failed response and shows each error or warning as its
                // own toast.
                List<string> errors = (await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response)).Result.ErrorsOrWarnings;
                foreach (var error in errors)
                {
                    _toastHelper.ShowToast(error, false, false, false);
                }
            }
        }
        catch (Exception e)
        {
            // Exceptions are logged only; the user sees no message.
            _logger.ReportException(e);
        }
        finally
        {
            // Hides the indicator on every path, including after exceptions and failed responses.
            _activityIndicator.HideActivityIndicator();
        }
    }
}
