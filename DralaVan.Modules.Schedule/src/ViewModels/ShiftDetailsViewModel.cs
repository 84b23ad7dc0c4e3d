using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// One of my shifts (the one the schedule or the dashboard put in IAppUtil.ShiftDetails), with the
/// trade, cover and drop requests the client allows.
/// </summary>
public partial class ShiftDetailsViewModel : ViewModelBase
{
    private readonly ILogger _logger;

    [ObservableProperty] private NextShiftDetails _shiftDetails;
    [ObservableProperty] private bool _canTrade;
    [ObservableProperty] private bool _canCover;
    [ObservableProperty] private bool _canDrop;
    [ObservableProperty] private bool _hasPendingRequest;

    public ShiftDetailsViewModel(ILogger logger)
    {
        _logger = logger;
    }

    public void OnNavigatedTo()
    {
        ShiftDetails = ScheduleManager.GetAppUtil().ShiftDetails;
        var settings = ScheduleManager.GetUserSettings();
        HasPendingRequest = ShiftDetails?.HasTradeRequest == true || ShiftDetails?.HasCoverRequest == true || ShiftDetails?.HasDropRequest == true;
        var upcoming = ShiftDetails?.StartAt > DateTime.Now;
        CanTrade = upcoming && settings?.EmployeesCanTradeShifts == true && !HasPendingRequest;
        CanCover = upcoming && settings?.EmployeesCanCoverShifts == true && !HasPendingRequest;
        CanDrop = upcoming && settings?.EmployeeCanDropShifts == true && !HasPendingRequest;
        _logger.TrackEvent("Shift details screen loaded");
    }

    [RelayCommand]
    private async Task TradeShift() => await Shell.Current.GoToAsync("ShiftTradeView");

    [RelayCommand]
    private async Task CoverShift() => await Shell.Current.GoToAsync("ShiftCoverView");

    [RelayCommand]
    private async Task DropShift() => await Shell.Current.GoToAsync("ShiftDropView");

    [RelayCommand]
    private async Task ShowRequests() => await Shell.Current.GoToAsync("ShiftRequestsView");

    [RelayCommand]
    private async Task OpenLocation() =>
        await Shell.Current.GoToAsync("ScheduleGroupWorksiteShiftDetailsView", new Dictionary<string, object> { { "IsWorksiteDetails", false } });

    [RelayCommand]
    private async Task OpenWorkSite() =>
        await Shell.Current.GoToAsync("ScheduleGroupWorksiteShiftDetailsView", new Dictionary<string, object> { { "IsWorksiteDetails", true } });

    [RelayCommand]
    private async Task Back() => await GoBack();
}
