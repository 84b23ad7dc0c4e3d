using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Enums;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// Filters of the manager's week: employees, locations, jobs and departments offered by the
/// server (Schedule/filters/expanded), each chosen on SelectDropdownOptionsView through a
/// CustomPicker; Apply hands them back as "Filters".
/// </summary>
[QueryProperty(nameof(Filters), "Filters")]
[QueryProperty(nameof(SelectedItems), "selectedItems")]
[QueryProperty(nameof(IsBackNavigation), "isBackNavigation")]
public partial class ManageScheduleFiltersViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly CultureInfo _culture = new CultureInfo("en-US");

    [ObservableProperty] private ManageScheduleFiltersModel _filters;
    [ObservableProperty] private ExpandedScheduleFiltersModel _expandedScheduleFilters = new();
    [ObservableProperty] private ExpandedSelectedItemsModel _expandedSelectedItemsFilters = new();
    [ObservableProperty] private bool _showMyDirectReports;
    [ObservableProperty] private bool _showTimeOffAndAvailability = true;
    [ObservableProperty] private bool _isLoading;

    public bool IsBackNavigation { get; set; }

    /// <summary>
    /// The items chosen on SelectDropdownOptionsView, for the picker that opened it.
    /// </summary>
    public List<DropdownModel> SelectedItems
    {
        set
        {
            var items = value ?? new List<DropdownModel>();
            switch ((CustomPickerType)ScheduleManager.GetSelectedPickerType())
            {
                case CustomPickerType.Employee:
                    ExpandedSelectedItemsFilters.SelectedEmployees = new(items.Select(x => new EmployeeBasicInfoMobile(x.Id, x.Name, null) { IsSelected = true }));
                    break;
                case CustomPickerType.Location:
                    ExpandedSelectedItemsFilters.SelectedLocations = new(items.Select(ToIdName));
                    break;
                case CustomPickerType.Job:
                    ExpandedSelectedItemsFilters.SelectedJobs = new(items.Select(ToIdName));
                    break;
                case CustomPickerType.Department:
                    ExpandedSelectedItemsFilters.SelectedDepartments = new(items.Select(ToIdName));
                    break;
            }
        }
    }

    private static IdNameModel ToIdName(DropdownModel x) => new IdNameModel { Id = x.Id, Name = x.Name, IsSelected = true };

    public ManageScheduleFiltersViewModel(ILogger logger)
    {
        _logger = logger;
    }

    public async void OnNavigatedTo()
    {
        if (IsBackNavigation)
        {
            IsBackNavigation = false;
            return;
        }
        var f = Filters ?? new ManageScheduleFiltersModel();
        ShowMyDirectReports = f.ShowMyDirectReports;
        ShowTimeOffAndAvailability = f.ShowTimeOffAndAvailability;
        var selected = new ExpandedSelectedItemsModel();
        selected.SelectedEmployees = new(f.SelectedEmployees.Select(x => new EmployeeBasicInfoMobile(x.Id, x.Name, null) { IsSelected = true }));
        selected.SelectedLocations = new(f.SelectedLocations);
        selected.SelectedJobs = new(f.SelectedJobs);
        selected.SelectedDepartments = new(f.SelectedDepartments);
        ExpandedSelectedItemsFilters = selected;
        try
        {
            IsLoading = true;
            var response = await ScheduleManager.GetTalvivanService().GetExpandedScheduleFilters("", "", "", "", "", DateTime.Today.ToString("yyyy-MM-dd", _culture));
            ExpandedScheduleFilters = response.IsSuccessStatusCode
                ? await ServiceHelper<ExpandedScheduleFiltersModel>.ReadResponse(response) ?? new()
                : new ExpandedScheduleFiltersModel();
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
    private async Task Back() => await GoBack();

    [RelayCommand]
    private void Reset()
    {
        ExpandedSelectedItemsFilters = new ExpandedSelectedItemsModel();
        ShowMyDirectReports = false;
        ShowTimeOffAndAvailability = true;
    }

    [RelayCommand]
    private async Task ApplyFilters()
    {
        var s = ExpandedSelectedItemsFilters;
        var filters = new ManageScheduleFiltersModel
        {
            SelectedEmployees = s.SelectedEmployees.Select(x => new IdNameModel { Id = x.Id, Name = x.Name }).ToList(),
            SelectedLocations = s.SelectedLocations.ToList(),
            SelectedJobs = s.SelectedJobs.ToList(),
            SelectedDepartments = s.SelectedDepartments.ToList(),
            ShowMyDirectReports = ShowMyDirectReports,
            ShowTimeOffAndAvailability = ShowTimeOffAndAvailability,
        };
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "Filters", filters } });
    }
}
