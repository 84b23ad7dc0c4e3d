using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// First step of a cover request: the coworkers who can cover my shift, and whether they cover
/// all of it or a part; the next step (ShiftCoverSendRequestView) sends it.
/// </summary>
public partial class ShiftCoverViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;

    [ObservableProperty] private NextShiftDetails _myShift;
    [ObservableProperty] private ObservableCollection<UserCalendarEventModel> _availableEmployees = new();
    [ObservableProperty] private ObservableCollection<UserCalendarEventModel> _selectedEmployees = new();
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _isWholeShift = true;
    [ObservableProperty] private TimeSpan _fromTime;
    [ObservableProperty] private TimeSpan _toTime;

    public ShiftCoverViewModel(ILogger logger, IAlertsHelper alertsHelper)
    {
        _logger = logger;
        _alertsHelper = alertsHelper;
    }

    public async void OnNavigatedTo()
    {
        try
        {
            if (await ScheduleManager.IsSessionExpired())
                return;
            IsLoading = true;
            MyShift = ScheduleManager.GetAppUtil().ShiftDetails;
            FromTime = MyShift.StartAt.GetValueOrDefault().TimeOfDay;
            ToTime = MyShift.EndAt.GetValueOrDefault().TimeOfDay;
            SelectedEmployees = new();
            var response = await ScheduleManager.GetTalvivanService().GetCoverEmployees(MyShift.Id, MyShift.RepeatedShiftId, MyShift.RepeatedShiftDate);
            var employees = response.IsSuccessStatusCode
                ? await ServiceHelper<List<UserCalendarEventModel>>.ReadResponse(response) ?? new()
                : new List<UserCalendarEventModel>();
            AvailableEmployees = new ObservableCollection<UserCalendarEventModel>(employees);
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    private void EmployeeSelected(UserCalendarEventModel employee)
    {
        AvailableEmployees.Remove(employee);
        SelectedEmployees.Add(employee);
    }

    [RelayCommand]
    private void EmployeeUnSelected(UserCalendarEventModel employee)
    {
        SelectedEmployees.Remove(employee);
        AvailableEmployees.Add(employee);
    }

    [RelayCommand]
    private async Task Back() => await GoBack();

    [RelayCommand]
    private async Task NextStep()
    {
        if (SelectedEmployees.Count == 0)
        {
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("CoverShift"), TextHelper.GetText("NoEmployeeSelected"), TextHelper.GetText("Ok"));
            return;
        }
        var start = MyShift.StartAt.GetValueOrDefault();
        var day = start.Date;
        // Of a shift that runs past midnight, a part that starts before the shift's start time
        // starts after midnight; a part that ends before it starts runs past midnight.
        var from = (FromTime < start.TimeOfDay && MyShift.EndAt.GetValueOrDefault().Date > day ? day.AddDays(1) : day) + FromTime;
        var to = (ToTime <= FromTime ? from.Date.AddDays(1) : from.Date) + ToTime;
        await Shell.Current.GoToAsync("ShiftCoverSendRequestView", new Dictionary<string, object>
        {
            { "SelectedEmployees", SelectedEmployees },
            { "FromTimeWithDate", from },
            { "ToTimeWithDate", to },
            { "IsWholeShift", IsWholeShift },
        });
    }
}
