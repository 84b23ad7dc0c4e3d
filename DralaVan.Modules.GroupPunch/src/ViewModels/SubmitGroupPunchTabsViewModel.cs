using System.Collections.ObjectModel;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.GroupPunch.Helpers;
using DralaVan.Modules.GroupPunch.Models;
using DralaVan.Modules.GroupPunch.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.GroupPunch.ViewModels;

/// <summary>
/// The group punch itself: a Punch tab (in or out, department, and SubmitGroupPunch's labor codes) and an Employees tab
/// (AddEmployeeTab: the group's employees, or those added from Employees). Submit punches them all.
/// </summary>
public partial class SubmitGroupPunchTabsViewModel : ViewModelBase
{
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IToast _toast;
    readonly IAlertsHelper _alertsHelper;
    readonly IAuthenticatedApimClient _authenticatedApimClient;

    [ObservableProperty]
    private PunchGroup _selectedGroup;

    [ObservableProperty]
    private ObservableCollection<Employee> _employeeList = new();

    [ObservableProperty]
    private string _employeesCount;

    [ObservableProperty]
    private bool _isPunchSelected = true;

    [ObservableProperty]
    private bool _isEmployeeViewSelected;

    [ObservableProperty]
    private List<string> _punchTypes;

    [ObservableProperty]
    private string _selectedPunchType;

    [ObservableProperty]
    private List<GroupPunchDepartment> _departments = new();

    [ObservableProperty]
    private GroupPunchDepartment _selectedDepartment;

    [ObservableProperty]
    private List<LaborCodes> _laborCodes = new();

    public SubmitGroupPunchTabsViewModel(IAppUtil appUtil, IAuthenticatedApimClient authenticatedApimClient, IToast toast, ILogger logger, IAlertsHelper alertsHelper)
    {
        _appUtil = appUtil;
        _authenticatedApimClient = authenticatedApimClient;
        _toast = toast;
        _logger = logger;
        _alertsHelper = alertsHelper;
        HasBackButton = true;
        PunchTypes = new List<string> { TextHelper.GetText("PunchIn"), TextHelper.GetText("PunchOut") };
        SelectedPunchType = PunchTypes[0];
        EmployeeList.CollectionChanged += (s, e) => EmployeesCount = string.Format(TextHelper.GetText("EmployeesCount"), EmployeeList.Count);
        EmployeesCount = string.Format(TextHelper.GetText("EmployeesCount"), 0);
    }

    [RelayCommand]
    private void PunchView()
    {
        IsPunchSelected = true;
        IsEmployeeViewSelected = false;
    }

    [RelayCommand]
    private void EmployeesView()
    {
        IsPunchSelected = false;
        IsEmployeeViewSelected = true;
    }

    [RelayCommand]
    private async Task GoToAddmployees()
    {
        await Shell.Current.GoToAsync("Employees", new Dictionary<string, object> { { "SelectedEmployees", EmployeeList } });
    }

    [RelayCommand]
    private async Task DeleteEmployee(Employee employee)
    {
        try
        {
            // A group's member leaves the group too.
            if (SelectedGroup != null)
            {
                var response = await _authenticatedApimClient.CreateService<IGroupPunch>()
                    .DeleteGroupEmployee(_appUtil.SelectedClient.ClientId, SelectedGroup.GroupId, employee.EmployeeUid);
                if (response.StatusCode != HttpStatusCode.OK)
                    return;
            }
            EmployeeList.Remove(employee);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task Submit()
    {
        try
        {
            if (!EmployeeList.Any())
            {
                _toast.ShowToast(TextHelper.GetText("SelectEmployeesToPunch"), false);
                return;
            }

            var punch = new GroupPunchModel
            {
                GroupId = SelectedGroup?.GroupId,
                PunchType = SelectedPunchType == PunchTypes[1] ? "Out" : "In",
                PunchDate = DateTime.Now,
                DepartmentNumber = SelectedDepartment?.DepartmentNumber,
                EmployeeUids = EmployeeList.Select(e => e.EmployeeUid).ToList(),
                LaborCodes = LaborCodes.Where(l => l.SelectedCategory != null)
                    .Select(l => new RecentPunchLaborCode { Category = l.Name, Code = l.SelectedCategory.LaborCode }).ToList()
            };
            var response = await _authenticatedApimClient.CreateService<IGroupPunch>().SumbitGroupPunch(_appUtil.SelectedClient.ClientId, punch);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                _toast.ShowToast(TextHelper.GetText("UnknownError"), false);
                return;
            }

            _toast.ShowToast(TextHelper.GetText("PunchSubmitted"), true);
            await GoBackAndRefresh();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            _toast.ShowToast(TextHelper.GetText("UnknownError"), false);
        }
    }

    public async Task LoadDepartments()
    {
        try
        {
            var departments = await _authenticatedApimClient.CreateService<IGroupPunch>().GetDepartments(_appUtil.SelectedClient.ClientId);
            Departments = departments ?? new List<GroupPunchDepartment>();
            SelectedDepartment ??= Departments.FirstOrDefault();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    public async Task LoadLaborCategories()
    {
        try
        {
            var response = await _authenticatedApimClient.CreateService<IGroupPunch>().GetLaborCategories(_appUtil.SelectedClient.ClientId);
            if (response.StatusCode == HttpStatusCode.OK)
                LaborCodes = await ServiceHelper<List<LaborCodes>>.ReadResponse(response) ?? new List<LaborCodes>();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    /// <summary>A labor code row tapped on the punch tab: its category's codes to choose from.</summary>
    [RelayCommand]
    private async Task SelectLaborCode(LaborCodes laborCode)
    {
        var chosen = await _alertsHelper.DisplayActionSheetAsync(laborCode.Name, TextHelper.GetText("Cancel"),
            laborCode.CategoryItems.Select(c => c.LaborCodeName).ToArray());
        laborCode.SelectedCategory = laborCode.CategoryItems.FirstOrDefault(c => c.LaborCodeName == chosen) ?? laborCode.SelectedCategory;
    }

    async Task LoadGroupEmployees()
    {
        try
        {
            var response = await _authenticatedApimClient.CreateService<IGroupPunch>().GetGroupEmployees(_appUtil.SelectedClient.ClientId, SelectedGroup.GroupId);
            if (response.StatusCode != HttpStatusCode.OK)
                return;
            foreach (var employee in await ServiceHelper<List<Employee>>.ReadResponse(response) ?? new List<Employee>())
                EmployeeList.Add(employee);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    public override async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        // Employees goes back with the tapped employee.
        if (query.TryGetValue("SelectedEmployee", out var value) && value is Employee employee)
        {
            query.Remove("SelectedEmployee");
            if (!EmployeeList.Any(e => e.EmployeeUid == employee.EmployeeUid))
                EmployeeList.Add(employee);
            return;
        }

        if (query.TryGetValue("SelectedGroup", out var group) && group is PunchGroup selectedGroup)
        {
            query.Remove("SelectedGroup");
            SelectedGroup = selectedGroup;
            Title = selectedGroup.GroupName;
            await LoadGroupEmployees();
        }
    }
}
