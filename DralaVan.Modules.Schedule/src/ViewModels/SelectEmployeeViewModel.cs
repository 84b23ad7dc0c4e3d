/*
 * Lets the user pick one or more employees from a list passed in by navigation, filter it by name
 * and send the picks back to the previous page. On arrival, OnNavigatedTo copies the incoming
 * selection flags onto the list by Id. It also fills in a photo address for each employee that has
 * none, using the HCM client's base address and the profile-picture permission. A search replaces
 * the bound Employees collection with a filtered copy of the same employee objects, so flags stay
 * on the full list. In single-select mode a tap clears the other selections and returns at once;
 * otherwise SelectCompletedCommand returns every flagged employee.
 */
using Prism.Commands;
using Prism.Navigation;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DralaVan.Shared.BaseClasses;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.ServiceClients;
using System.Collections.Generic;
using System;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class SelectEmployeeViewModel : ViewModelBase
    {

        INavigationService _navigationService;
        ILogger _logger;
        IAppUtil _appUtil;
        /// <summary>
        /// Used only for the base address that prefixes the employee photo paths built in
        /// OnNavigatedTo.
        /// </summary>
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;

        private bool _isLoading;

        public RefreshObject _refreshObj;
        private bool _isRefreshing;
        private ObservableCollection<EmployeeBasicInfoMobile> _employees;
        /// <summary>
        /// Full list as received by navigation. The search filters from it and CompleteSelection
        /// returns from it, whatever Employees currently shows.
        /// </summary>
        private ObservableCollection<EmployeeBasicInfoMobile> _employeesOrigin;
        private int _searchEmployeesCount;
        private bool _isSingleSelect;

        public DelegateCommand GoBackCommand { get; }
        public ICommand SelectEmployeeCommand { get; private set; }
        public ICommand SelectCompletedCommand { get; private set; }
        public ICommand RefreshCommand { get; }
        public ICommand SearchTextChangedCommand { get; set; }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public RefreshObject RefreshObj
        {
            get => _refreshObj;
            set => SetProperty(ref _refreshObj, value);
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public ObservableCollection<EmployeeBasicInfoMobile> Employees
        {
            get => _employees;
            set => SetProperty(ref _employees, value);
        }

        /// <summary>
        /// Read from the current authorized access on each use. When false, employees without a
        /// photo address get an empty string instead of a service path.
        /// </summary>
        public bool HasEmployeeProfilePictureView => _appUtil.AuthorizedAccess.HasEmployeeProfilePictureView;

        /// <summary>
        /// Number of employees shown: the full count after navigation, then the filtered count
        /// after each search.
        /// </summary>
        public int SearchEmployeesCount
        {
            get => _searchEmployeesCount;
            set => SetProperty(ref _searchEmployeesCount, value);
        }

        public bool IsSingleSelect
        {
            get => _isSingleSelect;
            set => SetProperty(ref _isSingleSelect, value);
        }

        public SelectEmployeeViewModel(
            INavigationService navigationService,
            ILogger logger, 
            IAppUtil appUtil,
            IMobileAuthHcmClient mobileAuthHcmClient) : base(navigationService)
        {
            _navigationService = navigationService;
            _logger = logger;
            _appUtil = appUtil;
            _mobileAuthHcmClient = mobileAuthHcmClient;

            GoBackCommand = new DelegateCommand(GoBack);
            SelectEmployeeCommand = new DelegateCommand<EmployeeBasicInfoMobile>(SelectEmployee);
            SelectCompletedCommand = new DelegateCommand(CompleteSelection);
            SearchTextChangedCommand = new Xamarin.Forms.Command<Xamarin.Forms.TextChangedEventArgs>(SearchTextChanging);

            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            var employeesParam = parameters.GetValue<List<EmployeeBasicInfoMobile>>("employees");
            var selectedEmployeesParam = parameters.GetValue<ObservableCollection<EmployeeBasicInfoMobile>>("selectedEmployees");
            IsSingleSelect = parameters.GetValue<bool>("isSingleSelect");

            // Nothing is loaded unless both employees and selectedEmployees are passed;
            // isSingleSelect is set either way.
            if (employeesParam != null && selectedEmployeesParam != null)
            {
                // Both fields share one collection until a non-empty search replaces Employees.
                Employees = _employeesOrigin = new ObservableCollection<EmployeeBasicInfoMobile>(employeesParam);
                SearchEmployeesCount = _employees.Count;

                foreach (var selectedEmp in selectedEmployeesParam)
                {
                    // Flags are matched by Id, so an incoming employee with Id 12 and IsSelected
                    // true marks this list's employee with Id 12.
                    Employees.FirstOrDefault(x => x.Id == selectedEmp.Id).IsSelected = selectedEmp.IsSelected;
                }
                // The path is appended straight after the base address string with no separator
                // added, so a base address ending in "/" and PerformEmployeeId 42 gives
                // ".../mobilehrservice/api/v1/employees/42/photo".
                var hcmServiceUrl = _mobileAuthHcmClient.GetClientInstance().BaseAddress.ToString();
                foreach (var emp in _employees)
                {
                    // Only blank addresses are filled; an address the employee already has is kept
                    // whatever the permission.
                    if(string.IsNullOrWhiteSpace(emp.ProfilePictureURL))
                        emp.ProfilePictureURL = HasEmployeeProfilePictureView ? $"{hcmServiceUrl}mobilehrservice/api/v1/employees/{emp.PerformEmployeeId}/photo" : string.Empty;
                }
            }
        }

        void SearchTextChanging(object args)
        {
            if (args is Xamarin.Forms.TextChangedEventArgs e)
            {
                string searchText = e.NewTextValue;
                if (!string.IsNullOrEmpty(searchText) && _employeesOrigin != null)
                {
                    // Case-insensitive substring match on Name. The filtered copy holds the same
                    // employee objects, so toggling one here also changes the full list.
                    Employees = new ObservableCollection<EmployeeBasicInfoMobile>((_employeesOrigin.Where((emp) => emp.Name.ToLower().Contains(searchText.ToLower()))).ToList());
                }
                else
                {
                    // Null or empty text restores the full list instance, not a copy.
                    Employees = _employeesOrigin;
                }
                SearchEmployeesCount = Employees.Count;
            }
        }

        void SelectEmployee(EmployeeBasicInfoMobile selectedEmployee)
        {
            if (IsSingleSelect)
            {
                // The full list is cleared, so an employee hidden by the filter is not returned
                // with the tapped one.
                foreach (var emp in _employeesOrigin)
                {
                    if (emp.IsSelected)
                    {
                        if (emp.Id != selectedEmployee.Id)
                        {
                            emp.IsSelected = false;
                        }
                    }
                }
                // An employee who was already selected is skipped by the loop above and flips to
                // false, so tapping them returns an empty selection.
                selectedEmployee.IsSelected = !selectedEmployee.IsSelected;
                CompleteSelection();
            }
            else
            {
                // Multi-select only toggles the flag; the result is sent back later by
                // SelectCompletedCommand.
                selectedEmployee.IsSelected = !selectedEmployee.IsSelected;
            }
        }

        async void CompleteSelection()
        {
            // Reads the full list, so employees selected but filtered out by the current
            // search are also returned.
            var selectedEmployees = _employeesOrigin.Select(x => x).Where(x => x.IsSelected).ToList();

            // The previous page receives the picks as a List under the selectedEmployees key.
            var navParams = new NavigationParameters
            {
                { "selectedEmployees", selectedEmployees }
            };

            await _navigationService.GoBackAsync(navParams);
        }

        private void GoBack()
        {
            // Navigates back without parameters, so the previous page gets no selectedEmployees
            // entry.
            _navigationService.GoBackAsync();
        }
    }
}
