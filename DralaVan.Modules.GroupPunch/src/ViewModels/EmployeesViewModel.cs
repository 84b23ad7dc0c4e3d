/*
 * Loads the selected client's employees from the group punch service, leaves out those the caller
 * has already chosen, and lets the user filter the rest by name or employee number before picking
 * one to send back. Shell navigation drives it: ApplyQueryAttributes stores any SelectedEmployees
 * passed in and then calls OnNavigatedTo. OnNavigatedTo fetches through GetEmployees and fills
 * LstEmployees, the source list, and SearchEmployeeList, the displayed list. Search rebuilds
 * SearchEmployeeList from LstEmployees, so a search returns nothing until loading has filled
 * LstEmployees. Picking an employee takes a tap lock and passes the choice back through
 * GoBackAndRefresh.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.GroupPunch.Models;
using DralaVan.Modules.GroupPunch.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using Application = Microsoft.Maui.Controls.Application;

namespace DralaVan.Modules.GroupPunch.ViewModels;

public partial class EmployeesViewModel : ViewModelBase, ITapLock, IQueryAttributable
{
    #region "Private Variables"

    readonly IAppUtil _appUtil;
    readonly ILogger _logger;
    readonly IAuthenticatedApimClient _authenticatedApimClient;

    #endregion

    #region "Properties"

    public TapLockVars TapLockVars { get; set; }

    [ObservableProperty]
    bool _isFromNewPunch;

    /// <summary>
    /// Employees already chosen on the previous page; OnNavigatedTo drops any fetched employee
    /// whose EmployeeUid appears here.
    /// </summary>
    [ObservableProperty]
    ObservableCollection<Employee> _selectedEmployees;

    /// <summary>
    /// Unfiltered source that searching and clearing copy from; SearchEmployeeList is never
    /// filtered in place.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<Employee> _lstEmployees = new();

    [ObservableProperty]
    private List<Employee> _employeeListToRemove;

    [ObservableProperty]
    private ObservableCollection<Employee> _searchEmployeeList;

    [ObservableProperty]
    private string _employeesCount;

    [ObservableProperty]
    public string _searchText = string.Empty;
    #endregion

    #region "Constructors & Events"

    public EmployeesViewModel(IAppUtil appUtil, 
                              IAuthenticatedApimClient authenticatedApimClient,
                              ILogger logger)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;
    }

    [RelayCommand]
    private async Task SearchTextChanged(object args)
    {
        try
        {
            if (args is TextChangedEventArgs eargs)
            {
                SearchText = eargs.NewTextValue;
                if (string.IsNullOrEmpty(SearchText))
                {                    
                    // Empty text restores the full list and recounts it, so EmployeesCount again
                    // shows the whole loaded set.
                    SearchEmployeeList = new ObservableCollection<Employee>(LstEmployees);
                    EmployeesCount = String.Format(Helpers.TextHelper.GetText("EmployeesCount"), SearchEmployeeList?.Count);
                }
                else
                {
                    if (SearchText.Length > 0)
                    {
                        Search(SearchText);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private void ClearSearchTapped()
    {
        SearchText = null;
        SearchEmployeeList = new ObservableCollection<Employee>(LstEmployees);
    }

    [RelayCommand]
    private async Task SelectEmployee(Employee args)
    {
        try
        {
            // A tap that cannot take the lock returns without navigating.
            if (!this.AcquireTapLock())
                return;

            // The chosen employee goes back under SelectedEmployee, with IsNavigationBack set to
            // true for the receiving page.
            Dictionary<string, object> d = new()
            {
                { "SelectedEmployee", args },
                { "IsNavigationBack", true }
            };
            await GoBackAndRefresh(d);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    #endregion

    #region "Methods"

    async Task<List<Employee>> GetEmployees()
    {
        try
        {
            // A status other than OK, a null or empty body, or an exception all end in an empty
            // list, so callers never receive null.
            var response = await _authenticatedApimClient.CreateService<IGroupPunch>().GetAllEmployees(_appUtil.SelectedClient.ClientId);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var employees = await ServiceHelper<List<Employee>>.ReadResponse(response);                
                if (employees is not null && employees.Any())
                {
                    return employees;
                }              
            }
            return new List<Employee>();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            return new List<Employee>();
        }
    }

    void Search(string searchText)
    {
        try
        {
            // Matching starts from a fresh copy of LstEmployees each time, so earlier searches
            // never narrow later ones.
            SearchEmployeeList = new ObservableCollection<Employee>(LstEmployees);
            var matchingEmployees = new List<Employee>();
            foreach (var employee in SearchEmployeeList)
            {
                // Case-insensitive substring match on either field; for example, "ann" matches the
                // full name "Joanne Lee", and "12" matches employee number 3125.
                if (employee.FullName.ToLower().Contains(searchText.ToLower()) || employee.EmployeeNumber.ToString().ToLower().Contains(searchText.ToLower()))
                {
                    matchingEmployees.Add(employee);
                }
            }
            // No matches leaves an empty list, and EmployeesCount then reports zero.
            SearchEmployeeList = matchingEmployees.Count > 0 ? new ObservableCollection<Employee>(matchingEmployees) : new ObservableCollection<Employee>();
            EmployeesCount = String.Format(Helpers.TextHelper.GetText("EmployeesCount"), SearchEmployeeList?.Count);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    #endregion

    #region "Setup Functions"

    public async void Initialize()
    {
    }

    public async Task OnNavigatedTo()
    {
        try
        {
            var employeeList = await GetEmployees();          
            if (SelectedEmployees is not null && SelectedEmployees.Any())
            {                
                // Keeps only fetched employees whose EmployeeUid is not among the selected ones;
                // for example, fetched A, B and C with B selected leaves A and C.
                var filterData = employeeList.Where(lst => !SelectedEmployees.Any(x => x.EmployeeUid == lst.EmployeeUid)).ToList();
                SearchEmployeeList = new ObservableCollection<Employee>(filterData);
                LstEmployees = new ObservableCollection<Employee>(filterData);
            }
            else
            {
                SearchEmployeeList = new ObservableCollection<Employee>(employeeList);
            }
            // In both branches LstEmployees is reset from SearchEmployeeList, so both lists start
            // with the same employees.
            LstEmployees = new ObservableCollection<Employee>(SearchEmployeeList);
            EmployeesCount = String.Format(Helpers.TextHelper.GetText("EmployeesCount"), SearchEmployeeList?.Count);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    #endregion

    #region "Query Attributes"

    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        try
        {
            if (query.ContainsKey("SelectedEmployees"))
            {
                // A value that is not an ObservableCollection<Employee> yields null through as,
                // and the earlier SelectedEmployees is kept.
                ObservableCollection<Employee> _selectedEmployees = query["SelectedEmployees"] as ObservableCollection<Employee>;
                if (_selectedEmployees is not null)
                {
                    SelectedEmployees = _selectedEmployees;                  
                }
                // The key is removed after reading, so the same dictionary applied again does not
                // reassign SelectedEmployees.
                query.Remove("SelectedEmployees");
            }          
            // The list is fetched again on every call, even when no SelectedEmployees key was
            // passed.
            await OnNavigatedTo();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    #endregion
}
