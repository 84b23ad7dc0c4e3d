/*
 * Loads missed punch requests for the current and previous pay periods and shows the list for the
 * pay period the user picks, sorted by name. ReloadData chooses client ids from the team filters,
 * or else from every client in the auth result. It fetches both periods and keeps only entries for
 * those clients, storing them in the shared _appUtil.ManageTimeInsightsEmployees summary.
 * LoadMissedPunchRequests then reads that summary to fill MissedPunchRequests and
 * _appUtil.EmployeeTimeCardList, so switching the period reuses the stored data without a new
 * request. Tapping a row checks the session and navigates to the ManageEmployee route.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using DralaVan.Shared;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.TimeCard.Services;
using System.Linq;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// Contains a list of employees with missed punch requests
    /// for the previous or current pay period.
    /// </summary>
    public partial class ManageMissedPunchRequestsViewModel : ViewModelBase
    {
        /// <summary>
        /// Set to false at the start of every reload, and back to true once either pay period
        /// request returns OK or a list is shown.
        /// </summary>
        [ObservableProperty]
        private bool _hasData;

        readonly IAppUtil _appUtil;
        readonly ILogger _logger;
        readonly IAuthenticatedApimClient _apimClient;
        private readonly IMapper<TimeInsightsEmployees, EmployeePayPeriodReview> _timeInsightsEmployeesMapper;

        [ObservableProperty]
        private bool _isRefreshing;

        [ObservableProperty]
        private ObservableCollection<TimeInsightsEmployees> _missedPunchRequests;

        [ObservableProperty]
        private bool _missedPunchRequestsVisible = true;

        [ObservableProperty]
        private TimeInsightsEmployees _selectedEmployee;

        [ObservableProperty]
        private List<string> _payPeriodOptions;

        /// <summary>
        /// The view starts on the previous pay period; LoadMissedPunchRequests compares this value
        /// case-insensitively against the same localized text.
        /// </summary>
        [ObservableProperty]
        private string _selectedPayPeriodOption = ResourceHelper.GetText("Previous");

        [ObservableProperty]
        private bool _dataLoaded;

        [ObservableProperty]
        private bool _isEmptyTimeCardsList;

        public bool IsViewingPrevious { get => SelectedPayPeriodOption == ResourceHelper.GetText("Previous"); }

        public ICommand RetryCommand { get; set; }

        public ICommand RefreshCommand { get; set; }

        /// <summary>
        /// A new Command is built on every read of this property. A null selection is ignored, and
        /// the cast throws if the item is not a TimeInsightsEmployees.
        /// </summary>
        public Command<object> SelectedMissedPunchRequest
        {
            get {
                return new Command<object>(
                    selectedItem =>
                    {
                        if (selectedItem == null) return;

                        var employee = (TimeInsightsEmployees)selectedItem;

                        GoToTimeCardDetails(employee);
                    });
            }
        }

        /// <summary>
        /// ManageMissedPunchRequestsViewModel constructor
        /// </summary>
        /// <param name="appUtil"></param>
        /// <param name="apimClient"></param>
        /// <param name="logger"></param>
        /// <param name="timeInsightsEmployeesMapper"></param>
        public ManageMissedPunchRequestsViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient,
                                    ILogger logger, IMapper<TimeInsightsEmployees, EmployeePayPeriodReview> timeInsightsEmployeesMapper)
        {
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;
            _timeInsightsEmployeesMapper = timeInsightsEmployeesMapper;
            // Starting flags are no refresh in progress and the no-records text visible, until
            // LoadMissedPunchRequests finds data and hides that text.
            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true,
            };

            // Resets the same RefreshObj flags that LoadData resets, then runs the normal load
            // path.
            RetryCommand = new Command(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;

                await LoadData();
            });

            // The pull-to-refresh path, which also toggles IsRefreshing around the reload.
            RefreshCommand = new Command(async () =>
            {
                await RefreshMissedPunchRequestData();
            });

            // The options are localized strings rather than keys, so the selected value is matched
            // against ResourceHelper text.
            PayPeriodOptions = new List<string>()
            {
                ResourceHelper.GetText("Previous"),
                ResourceHelper.GetText("Current")
            };

            HasData = true;

            // Stays false until LoadMissedPunchRequests shows a list. It goes back to false when
            // no data or an error is found.
            DataLoaded = false;
        }

        public async Task RefreshMissedPunchRequestData()
        {
            IsRefreshing = true;
            await ReloadData();
            // ReloadData catches every exception inside its own try block, so this line is reached
            // and the refresh indicator always turns off.
            IsRefreshing = false;
        }

        /// <summary>
        /// Reloads the missed punch requests of the current and previous pay periods.
        /// </summary>
        private async Task ReloadData()
        {
            try
            {
                HasData = false;

                var filteredClientIds = new List<string>();
                List<int> clientList = [];

                // When "ClientId" is missing, TryGetValue sets filteredClientIds to null. When
                // MyTeamFilters is null, filteredClientIds stays empty. In both cases the null-safe Count
                // check below falls back to all clients.
                _appUtil.MyTeamFilters?.TryGetValue("ClientId", out filteredClientIds);
                if (filteredClientIds?.Count > 0)
                {
                    foreach (var clientId in filteredClientIds)
                    {
                        // A non-numeric id makes Convert.ToInt32 throw FormatException, which the
                        // general catch below turns into IsNoDataFound.
                        clientList.Add(Convert.ToInt32(clientId));
                    }
                }
                else
                {
                    clientList = _appUtil.AuthResult.AllClients.Select(x => x.ClientId).ToList();
                }

                List<TimeInsightsEmployees> currentPayPeriodEmployees = [];
                List<TimeInsightsEmployees> previousPayPeriodEmployees = [];
                IManageEmployeeService manageEmployeeApi = _apimClient.CreateService<IManageEmployeeService>();
                // Both requests send only the first client id, or 0 when the list is empty, along
                // with today's date as MM-dd-yyyy. Entries for other clients appear only if the
                // service returns them.
                var currentPayPeriodResponse = await manageEmployeeApi.GetPayPeriodEmployeeFilter(clientList.FirstOrDefault(), DateTime.Today.ToString("MM-dd-yyyy"), 3);

                // A non-OK status throws nothing here; the list for that period just stays empty.
                if (currentPayPeriodResponse.StatusCode == HttpStatusCode.OK)
                {
                    currentPayPeriodEmployees = JsonConvert.DeserializeObject<List<TimeInsightsEmployees>>(await currentPayPeriodResponse.Content.ReadAsStringAsync());
                    HasData = true;
                }

                var previousPayPeriodResponse = await manageEmployeeApi.GetPreviousPayPeriodEmployeeFilter(clientList.FirstOrDefault(), DateTime.Today.ToString("MM-dd-yyyy"), 3);

                if (previousPayPeriodResponse.StatusCode == HttpStatusCode.OK)
                {
                    previousPayPeriodEmployees = JsonConvert.DeserializeObject<List<TimeInsightsEmployees>>(await previousPayPeriodResponse.Content.ReadAsStringAsync());
                    HasData = true;
                }

                // MissedPunchRequests is replaced on every reload so earlier results do not pile
                // up. The rest of an existing summary object is kept.
                if (_appUtil.ManageTimeInsightsEmployees == null)
                {
                    _appUtil.ManageTimeInsightsEmployees = new TimeInsightsSummary
                    {
                        MissedPunchRequests = new TimeInsightsPayPeriod
                        {
                            CurrentPayPeriod = [],
                            PreviousPayPeriod = []
                        },
                    };
                }
                else
                {
                    _appUtil.ManageTimeInsightsEmployees.MissedPunchRequests = new TimeInsightsPayPeriod
                    {
                        CurrentPayPeriod = [],
                        PreviousPayPeriod = []
                    };
                }
            
                // Keeps only entries whose ClientId is in clientList. For example, with clientList
                // [12, 40] and a response holding ClientIds 12 and 99, only the client 12 entries
                // are stored. A client id listed twice adds its entries twice.
                foreach (var clientId in clientList)
                {
                    _appUtil.ManageTimeInsightsEmployees.MissedPunchRequests.CurrentPayPeriod.AddRange(currentPayPeriodEmployees.Where(c => c.ClientId == clientId));
                    _appUtil.ManageTimeInsightsEmployees.MissedPunchRequests.PreviousPayPeriod.AddRange(previousPayPeriodEmployees.Where(c => c.ClientId == clientId));
                }

                LoadMissedPunchRequests();
            }
            catch (AppNetworkError ex)
            {
                _logger.ReportException(ex);
                RefreshObj.IsNoDataFound = true;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                RefreshObj.IsNoDataFound = true;
            }
        }

        /// <summary>
        /// Loading the data
        /// </summary>
        public async Task LoadData()
        {
            // Clears the refresh flag and shows the no-records text before loading, so the view
            // shows the empty state until data arrives.
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;

            await ReloadData();
        }

        private void LoadMissedPunchRequests()
        {
            try
            {
                var missedPunchRequests = new List<TimeInsightsEmployees>();

                if (_appUtil.ManageTimeInsightsEmployees != null)
                {
                    // The list branch runs when either period has entries. For example, Previous
                    // with 0 entries and Current with 3 still enters it while Previous is
                    // selected; the shown list is then empty and IsEmptyTimeCardsList becomes
                    // true.
                    if ((_appUtil.ManageTimeInsightsEmployees.MissedPunchRequests?.CurrentPayPeriod.Count > 0 ||
                        _appUtil.ManageTimeInsightsEmployees.MissedPunchRequests?.PreviousPayPeriod.Count > 0))
                    {
                        // Any value other than the localized "Previous" text, null included, falls
                        // through to the current pay period.
                        if (SelectedPayPeriodOption?.ToLower() == ResourceHelper.GetText("Previous").ToLower())
                        {
                            missedPunchRequests.AddRange(_appUtil.ManageTimeInsightsEmployees.MissedPunchRequests.PreviousPayPeriod);
                            HasData = true;
                            RefreshObj.IsNoRecordsTextVisible = false;
                        }
                        else
                        {
                            missedPunchRequests.AddRange(_appUtil.ManageTimeInsightsEmployees.MissedPunchRequests.CurrentPayPeriod);
                            HasData = true;
                            RefreshObj.IsNoRecordsTextVisible = false;
                        }

                        // The shared EmployeeTimeCardList is replaced only when the selected
                        // period has entries. An empty selection leaves the list from the last
                        // load untouched.
                        if (missedPunchRequests.Count > 0)
                        {
                            _appUtil.EmployeeTimeCardList = missedPunchRequests.Select(_timeInsightsEmployeesMapper.Map).ToList();
                        }

                        HasData = true;
                        RefreshObj.IsNoRecordsTextVisible = false;

                        // Assigning a new collection, rather than changing the old one, raises a
                        // single property change for the bound list.
                        MissedPunchRequests = new ObservableCollection<TimeInsightsEmployees>(missedPunchRequests.OrderBy(r => r.NameFormatted));
                        IsEmptyTimeCardsList = MissedPunchRequests.Count == 0;

                        DataLoaded = true;
                    }
                    else
                    {
                        // When both periods are empty, MissedPunchRequests keeps its last value;
                        // only the flags change.
                        HasData = false;
                        RefreshObj.IsNoDataFound = true;
                        DataLoaded = false;
                    }
                }
                else
                {
                    HasData = false;
                    RefreshObj.IsNoDataFound = true;
                    DataLoaded = false;
                }

            }
            catch (Exception ex)
            {
                RefreshObj.IsNoDataFound = true;
                DataLoaded = false;
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// This method takes Employee data of list and navigates to ManageEmployee page
        /// </summary>
        private async void GoToTimeCardDetails(TimeInsightsEmployees timeInsightsEmployee)
        {
            try
            {
                // The session is checked before building the navigation request; an invalid
                // session goes to the login page instead.
                bool isValidSession = await _appUtil.HasValidSession();

                //If the session is not valid, the user is logged out.
                //So, no need to go further!
                if (!isValidSession)
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                EmployeeInfo employee = new EmployeeInfo(timeInsightsEmployee.EmployeeUid, timeInsightsEmployee.FirstName, timeInsightsEmployee.LastName, null, timeInsightsEmployee.ClientId);

                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "Employee", employee },

                };
                // The receiving ManageEmployee page gets the EmployeeInfo under the "Employee"
                // key.
                await Shell.Current.GoToAsync("ManageEmployee", parameters);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// The ObservableProperty generator calls this hook after SelectedPayPeriodOption changes.
        /// It re-filters the stored summary without a network call.
        /// </summary>
        partial void OnSelectedPayPeriodOptionChanged(string oldValue, string newValue)
        {
            if (newValue != oldValue)
            {
                LoadMissedPunchRequests();
            }
        }
    }
}
