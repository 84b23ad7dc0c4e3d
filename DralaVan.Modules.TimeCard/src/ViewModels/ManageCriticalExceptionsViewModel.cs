/*
 * Loads the employees with critical time-card exceptions for the current and previous pay periods
 * and shows one of those lists, chosen by the pay-period picker, sorted by formatted name.
 * ReloadData fetches both periods from the manage-employee API, keeps only rows for the selected
 * clients, and caches them in _appUtil.ManageTimeInsightsEmployees. LoadCriticalExceptions then
 * builds the visible collection from that cache. Changing the picker rebuilds from the cache
 * without a network call. Tapping an employee checks the session and navigates to the
 * ManageEmployee route with that employee.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    public partial class ManageCriticalExceptionsViewModel : ViewModelBase
    {
        [ObservableProperty]
        private bool _hasData;

        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAuthenticatedApimClient _apimClient;
        /// <summary>
        /// Converts the rows for the shown period into the review models stored in
        /// _appUtil.EmployeeTimeCardList.
        /// </summary>
        private readonly IMapper<TimeInsightsEmployees, EmployeePayPeriodReview> _timeInsightsEmployeesMapper;

        [ObservableProperty]
        private bool _isRefreshing;

        [ObservableProperty]
        private ObservableCollection<TimeInsightsEmployees> _criticalExceptions;

        public bool IsViewingPrevious
        {
            get
            {
                return SelectedPayPeriodOption == ResourceHelper.GetText("Previous");
            }
        }
        
        [ObservableProperty]
        private bool _criticalExceptionsVisible = true;

        [ObservableProperty]
        private TimeInsightsEmployees _selectedEmployee;

        [ObservableProperty]
        private List<string> _payPeriodOptions;

        [ObservableProperty]
        private string _selectedPayPeriodOption = ResourceHelper.GetText("Previous");

        [ObservableProperty]
        private bool _dataLoaded;

        [ObservableProperty]
        private bool _isEmptyTimeCardsList;

        public ICommand RetryCommand { get; set; }
        public ICommand RefreshCommand { get; set; }
        /// <summary>
        /// The getter builds a new command on each read. A non-null selected item must be a
        /// TimeInsightsEmployees, or the cast throws; a null selection does nothing.
        /// </summary>
        public Command<object> SelectedCriticalException
        {
            get
            {
                return new Command<object>((selectedItem) =>
                {
                    if (selectedItem == null)
                    {
                        return;
                    }

                    var timeInsightsEmployee = ((TimeInsightsEmployees)selectedItem);
                    GoToTimeCardDetails(timeInsightsEmployee);
                });
            }
        }

        public ManageCriticalExceptionsViewModel(IAppUtil appUtil,
            IAuthenticatedApimClient apimClient,
            ILogger logger, 
            IMapper<TimeInsightsEmployees, EmployeePayPeriodReview> timeInsightsEmployeesMapper
            )
        {
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;
            _timeInsightsEmployeesMapper = timeInsightsEmployeesMapper;

            // Starts with the no-records text visible; LoadCriticalExceptions hides it once cached
            // data exists.
            RefreshObj = new RefreshObject()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };

            // Resets the same refresh flags as LoadData before reloading.
            RetryCommand = new Command(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await LoadData();
            });

            RefreshCommand = new Command(async () =>
            {
                await RefreshCriticalExceptionData();
            });

            // The options run Previous then Current, and the initial selection is Previous, so the
            // previous period shows first.
            PayPeriodOptions = new List<string>();
            PayPeriodOptions.Add(ResourceHelper.GetText("Previous"));
            PayPeriodOptions.Add(ResourceHelper.GetText("Current"));

            // DataLoaded stays false until LoadCriticalExceptions finds cached rows.
            HasData = true;
            DataLoaded = false;
        }

        /// <summary>
        /// ReloadData catches its own exceptions, so IsRefreshing is reset to false after every
        /// reload.
        /// </summary>
        public async Task RefreshCriticalExceptionData()
        {
            IsRefreshing = true;
            await ReloadData();
            IsRefreshing = false;
        }

        private async Task ReloadData()
        {
            try
            {
                // HasData stays false unless at least one of the two requests returns OK.
                HasData = false;
                List<string> clientList = new List<string>();
                List<int> clientIds = new List<int>();
                // If MyTeamFilters is null, clientList keeps its empty list; if the key is
                // missing, the out parameter sets it to null. Both cases fall through to all
                // clients.
                _appUtil.MyTeamFilters?.TryGetValue("ClientId", out clientList);
                if (clientList?.Count > 0)
                {
                    foreach (var clientId in clientList)
                    {
                        // A non-numeric id makes Convert.ToInt32 throw, which the general catch
                        // reports as no data.
                        clientIds.Add(Convert.ToInt32(clientId)); 
                    }
                }
                else
                {
                    // If the user has no clients, clientIds is empty, the requests below send 0,
                    // and the filter loop adds nothing.
                    clientIds = _appUtil.AuthResult.AllClients.Select(x => x.ClientId).ToList();
                }

                var currentPayPeriodEmployeesList = new List<TimeInsightsEmployees>();
                var previousPayPeriodEmployeesList = new List<TimeInsightsEmployees>();

                var manageEmployeeApi = _apimClient.CreateService<IManageEmployeeService>();

                // Only the first client id is sent, with today's date formatted as two-digit
                // month, day, and four-digit year separated by dashes. The reply is later filtered
                // against every selected client.
                var currentPayPeriodEmployees =
                    await manageEmployeeApi.GetPayPeriodEmployeeFilter(clientIds.FirstOrDefault(), System.DateTime.Today.ToString("MM-dd-yyyy"), 1);

                // A non-OK status leaves the list empty rather than throwing.
                if (currentPayPeriodEmployees.StatusCode == HttpStatusCode.OK)
                {
                    currentPayPeriodEmployeesList =
                        JsonConvert.DeserializeObject<List<TimeInsightsEmployees>>(await
                            currentPayPeriodEmployees.Content.ReadAsStringAsync());
                    HasData = true;
                }

                var previousPayPeriodEmployees =
                    await manageEmployeeApi.GetPreviousPayPeriodEmployeeFilter(clientIds.FirstOrDefault(), System.DateTime.Today.ToString("MM-dd-yyyy"), 1);

                if (previousPayPeriodEmployees.StatusCode == HttpStatusCode.OK)
                {
                    previousPayPeriodEmployeesList =
                        JsonConvert.DeserializeObject<List<TimeInsightsEmployees>>(
                            await previousPayPeriodEmployees.Content.ReadAsStringAsync());
                    HasData = true;
                }

                // The critical-exception lists are replaced on every reload, so earlier results
                // are not carried over into the new ones.
                if (_appUtil.ManageTimeInsightsEmployees == null)
                {
                    _appUtil.ManageTimeInsightsEmployees = new TimeInsightsSummary()
                    {
                        CriticalExceptions = new TimeInsightsPayPeriod
                        {
                            CurrentPayPeriod = new List<TimeInsightsEmployees>(),
                            PreviousPayPeriod = new List<TimeInsightsEmployees>()
                        }
                    };
                }
                else
                {
                    _appUtil.ManageTimeInsightsEmployees.CriticalExceptions = new TimeInsightsPayPeriod
                    {
                        CurrentPayPeriod = new List<TimeInsightsEmployees>(),
                        PreviousPayPeriod = new List<TimeInsightsEmployees>()
                    };
                }
                // Keeps only rows whose ClientId is in the selection. For example, with filter ids
                // 12 and 40, rows for clients 12 and 40 are kept and all others are dropped. A
                // client id repeated in the filter adds its rows twice.
                foreach (var clientId in clientIds)
                {
                    _appUtil.ManageTimeInsightsEmployees.CriticalExceptions.CurrentPayPeriod.AddRange(currentPayPeriodEmployeesList.Where(c => c.ClientId == clientId));
                    _appUtil.ManageTimeInsightsEmployees.CriticalExceptions.PreviousPayPeriod.AddRange(previousPayPeriodEmployeesList.Where(c => c.ClientId == clientId));
                }

                LoadCriticalExceptions();
            }
            catch (AppNetworkError netError)
            {
                _logger.ReportException(netError);
                RefreshObj.IsNoDataFound = true;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                RefreshObj.IsNoDataFound = true;
            }
        }

        public async Task LoadData()
        {
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;
            await ReloadData();
        }

        /// <summary>
        /// CommunityToolkit calls this hook after SelectedPayPeriodOption changes. It redraws from
        /// the cache only and fetches nothing.
        /// </summary>
        partial void OnSelectedPayPeriodOptionChanged(string oldValue, string newValue)
        {
            if (newValue != oldValue)
            {
                LoadCriticalExceptions();
            }
        }

        /// <summary>
        /// Builds the visible list from the cached summary. The list is shown only when either
        /// period has rows. Otherwise it falls through to the no-data state, which also covers a
        /// missing summary or missing CriticalExceptions.
        /// </summary>
        private void LoadCriticalExceptions()
        {
            try
            {
                var employeesList = new List<TimeInsightsEmployees>();
                if (_appUtil.ManageTimeInsightsEmployees != null)
                {
                    // When CriticalExceptions is null, both null-conditional comparisons are
                    // false, so the code goes to the no-data branch.
                    if (_appUtil.ManageTimeInsightsEmployees.CriticalExceptions?.CurrentPayPeriod.Count > 0 ||
                        _appUtil.ManageTimeInsightsEmployees.CriticalExceptions?.PreviousPayPeriod.Count > 0)
                    {
                        // The comparison ignores case and is made against the localized "Previous"
                        // text. Any other value, including null, shows the current period.
                        if (SelectedPayPeriodOption?.ToLower() == ResourceHelper.GetText("Previous").ToLower())
                        {
                            employeesList.AddRange(_appUtil.ManageTimeInsightsEmployees.CriticalExceptions.PreviousPayPeriod);
                            HasData = true;
                            RefreshObj.IsNoRecordsTextVisible = false;
                        }
                        else
                        {
                            employeesList.AddRange(_appUtil.ManageTimeInsightsEmployees.CriticalExceptions.CurrentPayPeriod);
                            HasData = true;
                            RefreshObj.IsNoRecordsTextVisible = false;
                        }

                        // The mapped list is replaced only when the chosen period has rows. For
                        // example, selecting Current with 0 current and 3 previous rows leaves the
                        // earlier mapped list in place.
                        if (employeesList.Count > 0)
                        {
                            _appUtil.EmployeeTimeCardList =
                                employeesList.Select(_timeInsightsEmployeesMapper.Map).ToList();
                        }

                        HasData = true;
                        RefreshObj.IsNoRecordsTextVisible = false;
                        CriticalExceptions =
                            new ObservableCollection<TimeInsightsEmployees>(employeesList.OrderBy(r => r.NameFormatted));
                        // An empty chosen period still counts as loaded; this flag separates "no
                        // rows for this period" from "no data at all".
                        IsEmptyTimeCardsList = CriticalExceptions.Count == 0;
                        DataLoaded = true;
                        return;
                    }
                }

                HasData = false;
                RefreshObj.IsNoDataFound = true;
                DataLoaded = false;
            }
            catch (Exception ex)
            {
                RefreshObj.IsNoDataFound = true;
                HasData = false;
                DataLoaded = false;
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Being async void, its exceptions cannot reach the command, so all of them are caught and
        /// reported here.
        /// </summary>
        async void GoToTimeCardDetails(TimeInsightsEmployees timeInsightsEmployee)
        {
            try
            {
                // An invalid session opens the login page instead of navigating.
                if (await _appUtil.HasValidSession() == false)
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                var employeeInfo = new EmployeeInfo(timeInsightsEmployee.EmployeeUid, timeInsightsEmployee.FirstName, timeInsightsEmployee.LastName, null, timeInsightsEmployee.ClientId);

                var parametersDic = new Dictionary<string, object>
                {
                    { "Employee", employeeInfo }
                };
                // The target page receives the EmployeeInfo under the "Employee" key.
                await Shell.Current.GoToAsync("ManageEmployee", parametersDic);
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
