/*
 * Loads the selected client's recent group punches and the client's total employee count, fills
 * display strings on each punch, sorts them newest first and publishes them for binding. Loading
 * starts from the constructor without being awaited, so the view can bind before any data arrives.
 * The two commands navigate through Shell, either to one punch's details or to the new-punch
 * screen. Failures are logged and switch RefreshObj into its refresh state.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.GroupPunch.Helpers;
using DralaVan.Modules.GroupPunch.Models;
using DralaVan.Modules.GroupPunch.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.GroupPunch.ViewModels
{
    public partial class RecentPunchesViewModel : ViewModelBase
    {
        // services 
        private readonly IAuthenticatedApimClient _authenticatedApimClient;
        private readonly IGroupPunch _groupPunchingService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        public RecentPunchesViewModel(IAppUtil appUtil, IAuthenticatedApimClient authenticatedApimClient, ILogger logger)
        {
            _appUtil = appUtil;
            _logger = logger;
            _authenticatedApimClient = authenticatedApimClient;
            // This service instance serves the recent-punches request; the employee request
            // creates its own.
            _groupPunchingService = _authenticatedApimClient.CreateService<IGroupPunch>();
            HasBackButton = true;

            // The no-records text stays visible until a load succeeds or fails.
            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };

            // This is an async void call, so the constructor returns before loading ends, and
            // errors are handled inside the method rather than here.
            GetRecentPunches();
        }

        [ObservableProperty]
        private ObservableCollection<RecentPunch> _punchesList = new();

        [ObservableProperty]
        private RefreshObject _refreshObj;

        [ObservableProperty]
        private bool _hasData;

        [ObservableProperty]
        private string _allEmployeesCount;

        [RelayCommand]
        private async Task ViewRecentPunch(RecentPunch selectedPunch)
        {
            // The tapped punch travels to the details page as a Shell navigation parameter under
            // the key SelectedPunch.
            var navigationParam = new Dictionary<string, object>
            {
                { "SelectedPunch", selectedPunch }
            };

            await Shell.Current.GoToAsync("ViewPunchDetails", navigationParam);
        }

        [RelayCommand]
        private async Task GoToAddNewPunch()
        {
            await Shell.Current.GoToAsync("SubmitGroupPunchTabs");
        }

        private async void GetRecentPunches()
        {
            try
            {
                // The session is checked before any request. If it is invalid, the login page is
                // shown and the current list and flags stay as they are.
                var isLoggedIn = await _appUtil.HasValidSession();
                if (!isLoggedIn)
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                var response = await _groupPunchingService.GetRecentPunches(_appUtil.SelectedClient.ClientId);

                // Get All Employees Count
                var allEmployeesResponse = await _authenticatedApimClient.CreateService<IGroupPunch>()
                                                                         .GetAllEmployees(_appUtil.SelectedClient.ClientId);

                // AllEmployeesCount is set only on a 200 response with a non-empty list. Otherwise
                // it keeps its earlier value, null on the first load, which appends nothing in the
                // concatenation below.
                if (allEmployeesResponse.StatusCode == HttpStatusCode.OK)
                {
                    var allEmployees = await ServiceHelper<List<Employee>>.ReadResponse(allEmployeesResponse);
                    if (allEmployees != null && allEmployees.Any())
                    {
                        AllEmployeesCount = String.Format(TextHelper.GetText("AllEmployeesCount"), new ObservableCollection<Employee>(allEmployees).Count);
                    }
                }

                if (response != null)
                {
                    foreach (var punch in response)
                    {
                        // Set Selected Punch Values
                        punch.EmployeesCount = String.Format(TextHelper.GetText("EmployeesCount"), punch.Employees.Count.ToString()) + AllEmployeesCount;

                        // The date always uses en-US formatting, while the time below uses the
                        // current culture's format with a 12-hour clock.
                        var punchDate = punch.PunchDate.ToString("dddd, MMMM d, yyyy", new CultureInfo("en-US"));
                        punch.RecentPunchDate = punchDate;

                        // A missing department number or "0" both mean the employee's home
                        // department.
                        punch.DepartmentNameGenerated = punch.DepartmentNumber == null || punch.DepartmentNumber == "0"
                                                      ? "Home Department"
                                                      : $"{punch.DepartmentNumber} - {punch.DepartmentName}";

                        string time = punch.PunchDate.ToString("hh:mm tt");
                        punch.RecentPunchTime = time;
                    }

                    // Sort punches by date, newest first
                    response.Sort((x, y) => DateTime.Compare(y.PunchDate, x.PunchDate));

                    // Assigning a new collection raises the generated property's change
                    // notification.
                    PunchesList = new ObservableCollection<RecentPunch>(response);
                    HasData = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                }
                else
                {
                    // A null response leaves HasData false and flags that no data was found.
                    RefreshObj.IsNoDataFound = true;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                HandleExceptions();
            }
        }

        /// <summary>
        /// Hides the list and the no-records text and shows the refresh state instead.
        /// </summary>
        private void HandleExceptions()
        {
            HasData = false;
            RefreshObj.IsNoRecordsTextVisible = false;
            RefreshObj.DataRefresh = true;
        }
    }
}
