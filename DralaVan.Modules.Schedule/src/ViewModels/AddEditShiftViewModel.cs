using System.Collections.ObjectModel;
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
/// The manager adds a shift (on ShiftDate) or edits one (Shift): location, job, employee (none
/// makes it open), day, times, title and note; an edited shift can also be deleted.
/// </summary>
[QueryProperty(nameof(Shift), "Shift")]
[QueryProperty(nameof(ShiftDate), "ShiftDate")]
public partial class AddEditShiftViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    [ObservableProperty] private Shift _shift;
    [ObservableProperty] private DateTime _shiftDate = DateTime.Today;
    [ObservableProperty] private bool _isEditMode;
    [ObservableProperty] private ObservableCollection<LocationModel> _locations = new();
    [ObservableProperty] private LocationModel _selectedLocation;
    [ObservableProperty] private ObservableCollection<EmploymentInfoModel> _jobs = new();
    [ObservableProperty] private EmploymentInfoModel _selectedJob;
    [ObservableProperty] private ObservableCollection<EmployeeBasicInfoMobile> _employees = new();
    [ObservableProperty] private EmployeeBasicInfoMobile _selectedEmployee;
    [ObservableProperty] private TimeSpan _startTime = new TimeSpan(9, 0, 0);
    [ObservableProperty] private TimeSpan _endTime = new TimeSpan(17, 0, 0);
    [ObservableProperty] private string _title;
    [ObservableProperty] private string _note;
    [ObservableProperty] private string _errorMessage;

    public AddEditShiftViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
    }

    public async void OnNavigatedTo()
    {
        try
        {
            if (await ScheduleManager.IsSessionExpired())
                return;
            IsEditMode = Shift != null;
            if (IsEditMode)
            {
                ShiftDate = Shift.StartAt.Date;
                StartTime = Shift.StartAt.TimeOfDay;
                EndTime = Shift.EndAt.TimeOfDay;
                Title = Shift.Title;
                Note = Shift.Notes;
            }
            var response = await ScheduleManager.GetTalvivanService().GetLocationDropdownOptions();
            var locations = response.IsSuccessStatusCode
                ? (await ServiceHelper<CollectionResourceModel<LocationModel>>.ReadResponse(response))?.Data?.ToList() ?? new()
                : new List<LocationModel>();
            Locations = new ObservableCollection<LocationModel>(locations);
            SelectedLocation = Locations.FirstOrDefault(l => IsEditMode && l.Id == Shift.LocationId) ?? Locations.FirstOrDefault();
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    partial void OnSelectedLocationChanged(LocationModel value) => _ = LoadJobs();

    partial void OnSelectedJobChanged(EmploymentInfoModel value) => _ = LoadEmployees();

    private async Task LoadJobs()
    {
        Jobs = new();
        if (SelectedLocation == null)
            return;
        var response = await ScheduleManager.GetTalvivanService().GetEmploymentsInfo(SelectedLocation.Id);
        var jobs = response.IsSuccessStatusCode
            ? await ServiceHelper<List<EmploymentInfoModel>>.ReadResponse(response) ?? new()
            : new List<EmploymentInfoModel>();
        Jobs = new ObservableCollection<EmploymentInfoModel>(jobs);
        SelectedJob = Jobs.FirstOrDefault(j => IsEditMode && j.Position?.Id == Shift.PositionId) ?? Jobs.FirstOrDefault();
    }

    private async Task LoadEmployees()
    {
        Employees = new();
        if (SelectedJob == null || SelectedLocation == null)
            return;
        var response = await ScheduleManager.GetTalvivanService().GetEmployeesByEmployment($"positionId:{SelectedJob.Position?.Id};locationId:{SelectedLocation.Id}");
        var employees = response.IsSuccessStatusCode
            ? await ServiceHelper<List<EmployeeBasicInfoMobile>>.ReadResponse(response) ?? new()
            : new List<EmployeeBasicInfoMobile>();
        Employees = new ObservableCollection<EmployeeBasicInfoMobile>(employees);
        SelectedEmployee = Employees.FirstOrDefault(e => IsEditMode && e.Id == Shift.EmployeeId);
    }

    [RelayCommand]
    private async Task Back() => await GoBack();

    [RelayCommand]
    private void ClearEmployee() => SelectedEmployee = null;

    [RelayCommand]
    private async Task Save()
    {
        if (SelectedLocation == null || SelectedJob == null)
        {
            ErrorMessage = TextHelper.GetText("SelectLocationAndJob");
            return;
        }
        ErrorMessage = null;
        var start = ShiftDate.Date + StartTime;
        var model = new ShiftCreateUpdateModel
        {
            EmployeeId = SelectedEmployee?.Id,
            LocationId = SelectedLocation.Id,
            PositionId = SelectedJob.Position?.Id ?? Guid.Empty,
            DepartmentId = SelectedJob.Department?.Id,
            StartAt = start,
            // A shift that ends before it starts runs past midnight.
            EndAt = (EndTime <= StartTime ? ShiftDate.Date.AddDays(1) : ShiftDate.Date) + EndTime,
            Title = Title,
            Notes = Note,
        };
        try
        {
            _activityIndicator?.ShowActivityIndicator();
            var response = IsEditMode
                ? await ScheduleManager.GetTalvivanService().UpdateShift(model, Shift.Id)
                : await ScheduleManager.GetTalvivanService().CreateShift(model);
            _activityIndicator?.HideActivityIndicator();
            await ShowResult(response, "SuccessfullySavedShift");
        }
        catch (Exception e)
        {
            _activityIndicator?.HideActivityIndicator();
            _logger.ReportException(e);
        }
    }

    [RelayCommand]
    private async Task Delete()
    {
        if (!IsEditMode)
            return;
        try
        {
            _activityIndicator?.ShowActivityIndicator();
            var response = await ScheduleManager.GetTalvivanService().DeleteShift(Shift.Id, new DeleteShiftRequestModel());
            _activityIndicator?.HideActivityIndicator();
            await ShowResult(response, "SuccessfullyDeletedShift");
        }
        catch (Exception e)
        {
            _activityIndicator?.HideActivityIndicator();
            _logger.ReportException(e);
        }
    }

    private async Task ShowResult(HttpResponseMessage response, string successKey)
    {
        if (response.IsSuccessStatusCode)
        {
            _toastHelper.ShowToast(TextHelper.GetText(successKey), true);
            await GoBack();
            return;
        }
        var result = await ServiceHelper<VerificationResult>.ReadResponse(response);
        foreach (var error in result?.ErrorsOrWarnings ?? new List<string> { TextHelper.GetText("SomethingWentWrong") })
            _toastHelper.ShowToast(error, false);
    }
}
