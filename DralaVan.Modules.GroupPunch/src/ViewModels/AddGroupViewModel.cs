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
using DralaVan.Shared.Validators;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.GroupPunch.ViewModels;

/// <summary>
/// New group: a required name and the employees picked on Employees; Save posts the group, then
/// its employees, and goes back to the groups.
/// </summary>
public partial class AddGroupViewModel : ViewModelBase
{
    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IToast _toast;
    readonly IAuthenticatedApimClient _authenticatedApimClient;

    public ValidatableObject<string> GroupName { get; set; } = new ValidatableObject<string>();

    [ObservableProperty]
    private ObservableCollection<Employee> _employeeList = new();

    public AddGroupViewModel(IAppUtil appUtil, IAuthenticatedApimClient authenticatedApimClient, IToast toast, ILogger logger)
    {
        _appUtil = appUtil;
        _authenticatedApimClient = authenticatedApimClient;
        _toast = toast;
        _logger = logger;
        GroupName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = TextHelper.GetText("RequiredGroupName") });
    }

    [RelayCommand]
    private async Task Addmployees()
    {
        await Shell.Current.GoToAsync("Employees", new Dictionary<string, object> { { "SelectedEmployees", EmployeeList } });
    }

    [RelayCommand]
    private void RemoveEmployee(Employee employee)
    {
        EmployeeList.Remove(employee);
    }

    [RelayCommand]
    private async Task Save()
    {
        try
        {
            if (!GroupName.Validate())
                return;

            var service = _authenticatedApimClient.CreateService<IGroupPunch>();
            var clientId = _appUtil.SelectedClient.ClientId;
            var response = await service.PostGroup(clientId, new GroupRequest { GroupName = GroupName.Value });
            if (response.StatusCode != HttpStatusCode.OK)
            {
                _toast.ShowToast(TextHelper.GetText("UnknownError"), false);
                return;
            }

            var group = await ServiceHelper<PunchGroup>.ReadResponse(response);
            if (EmployeeList.Any())
            {
                var employees = EmployeeList.Select(e => new GroupEmployeeRequest { GroupId = group?.GroupId ?? Guid.Empty, EmployeeUid = e.EmployeeUid }).ToList();
                await service.PostGroupEmployees(clientId, employees);
            }

            _toast.ShowToast(TextHelper.GetText("GroupSaved"), true);
            await GoBackAndRefresh();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        // Employees goes back with the tapped employee.
        if (query.TryGetValue("SelectedEmployee", out var value) && value is Employee employee
            && !EmployeeList.Any(e => e.EmployeeUid == employee.EmployeeUid))
            EmployeeList.Add(employee);
        query.Remove("SelectedEmployee");
    }
}
