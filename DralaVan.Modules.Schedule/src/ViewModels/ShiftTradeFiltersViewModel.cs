using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// Narrows the shifts offered for a trade by dates (up to 14 days), job and coworker; Apply hands
/// the filters back to ShiftTradeViewModel as "TradeFilters".
/// </summary>
public partial class ShiftTradeFiltersViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly CultureInfo _culture = new CultureInfo("en-US");
    private List<ShiftTradeJobsResponseModel> _jobs = new();
    private List<ShiftTradeEmployeesResponseModel> _employees = new();

    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private RefreshObject _refreshObj;
    [ObservableProperty] private string _fromDate;
    [ObservableProperty] private string _toDate;
    [ObservableProperty] private string _minAllowedFromDate;
    [ObservableProperty] private string _maxAllowedToDate;
    [ObservableProperty] private List<string> _jobsPickerOptions = new();
    [ObservableProperty] private List<string> _employeesPickerOptions = new();
    [ObservableProperty] private string _selectedJobOption;
    [ObservableProperty] private string _selectedEmployeeOption;

    public ShiftTradeFiltersViewModel(ILogger logger)
    {
        _logger = logger;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    }

    public async void OnNavigatedTo()
    {
        try
        {
            IsLoading = true;
            MinAllowedFromDate = DateTimeHelper.Get_enUS_DateString(DateTime.Today);
            if (string.IsNullOrEmpty(FromDate))
                Reset();
            _jobs = await ScheduleManager.GetTalvivanService().GetShiftTradeJobs<ShiftTradeJobsResponseModel>() ?? new();
            JobsPickerOptions = _jobs.Select(j => j.Name).ToList();
            await LoadEmployees();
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

    partial void OnSelectedJobOptionChanged(string value) => _ = LoadEmployees();

    private async Task LoadEmployees()
    {
        var myShift = ScheduleManager.GetAppUtil().ShiftDetails;
        var job = _jobs.FirstOrDefault(j => j.Name == SelectedJobOption);
        if (myShift == null || job == null)
        {
            _employees = new();
            EmployeesPickerOptions = new();
            return;
        }
        _employees = await ScheduleManager.GetTalvivanService().GetShiftTradeEmployees<ShiftTradeEmployeesResponseModel>(
            job.Id, myShift.PositionId, myShift.DepartmentId, myShift.LocationId) ?? new();
        EmployeesPickerOptions = _employees.Select(e => e.Name).ToList();
    }

    [RelayCommand]
    private void ClearOption(string option)
    {
        if (option == "Job")
            SelectedJobOption = null;
        else
            SelectedEmployeeOption = null;
    }

    [RelayCommand]
    private void Reset()
    {
        FromDate = DateTimeHelper.Get_enUS_DateString(DateTime.Today);
        ToDate = DateTimeHelper.Get_enUS_DateString(DateTime.Today.AddDays(14));
        MaxAllowedToDate = ToDate;
        SelectedJobOption = null;
        SelectedEmployeeOption = null;
    }

    [RelayCommand]
    private async Task ApplyFilters()
    {
        var filters = new ShiftTradeRequestModel
        {
            StartAt = Convert.ToDateTime(FromDate, _culture).ToString("yyyy-MM-ddT00:00:00", _culture),
            EndAt = Convert.ToDateTime(ToDate, _culture).ToString("yyyy-MM-ddT23:59:59", _culture),
            SelectedPositionId = _jobs.FirstOrDefault(j => j.Name == SelectedJobOption)?.Id,
            EmployeeIdForTrade = _employees.FirstOrDefault(e => e.Name == SelectedEmployeeOption)?.Id,
        };
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "TradeFilters", filters } });
    }

    [RelayCommand]
    private async Task NavigateToShiftTradeFilters() => await ApplyFilters();
}
