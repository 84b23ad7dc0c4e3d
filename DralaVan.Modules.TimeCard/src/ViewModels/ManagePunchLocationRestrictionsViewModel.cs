/*
 * Fetches current and previous pay-period employee lists and shows the selected period's list
 * sorted by name. ReloadData requests both lists for the first client in scope and keeps only
 * employees whose ClientId is in that scope. It stores them in the ManageTimeInsightsEmployees
 * cache shared through _appUtil, then calls LoadPunchLocationRestrictions. That method picks the
 * selected period from the cache, maps it into _appUtil.EmployeeTimeCardList and publishes the
 * PunchLocationRestrictions collection. Changing SelectedPayPeriodOption re-reads the cache
 * without new requests, and tapping a row opens the "ManageEmployee" route for that employee.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Modules.TimeCard.Views;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    public partial class ManagePunchLocationRestrictionsViewModel : ViewModelBase
    {
        /// <summary>
        /// Set true by the constructor and by most load steps; set false only when
        /// LoadPunchLocationRestrictions finds nothing to show or throws.
        /// </summary>
        [ObservableProperty]
        private bool _hasData;

        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IMapper<TimeInsightsEmployees, EmployeePayPeriodReview> _timeInsightsEmployeesMapper;

        [ObservableProperty] private bool _isRefreshing;
        [ObservableProperty] private bool _punchLocationRestrictionsVisible = true;
        [ObservableProperty] private ObservableCollection<TimeInsightsEmployees> _punchLocationRestrictions;
        [ObservableProperty] private TimeInsightsEmployees _selectedEmployee;
        [ObservableProperty] private List<string> _payPeriodOptions;
        /// <summary>
        /// Defaults to the localized "Previous" text, so the previous period is shown first; later
        /// checks compare against this same localized text.
        /// </summary>
        [ObservableProperty] private string _selectedPayPeriodOption = ResourceHelper.GetText("Previous");
        [ObservableProperty] private bool _dataLoaded;
        [ObservableProperty] private bool _isEmptyTimeCardsList;

        /// <summary>
        /// Exact string comparison, while LoadPunchLocationRestrictions compares the same texts
        /// ignoring case.
        /// </summary>
        public bool IsViewingPrevious => SelectedPayPeriodOption == ResourceHelper.GetText("Previous");
        public ICommand RetryCommand { get; set; }
        public ICommand RefreshCommand { get; set; }
        /// <summary>
        /// A new Command is built on every read of this property; a null selection is ignored, and
        /// any other item must be a TimeInsightsEmployees for the cast to succeed.
        /// </summary>
        public Command<object> SelectedPunchLocationRestriction => new Command<object>((selectedItem) =>
        {
            if (selectedItem == null)
            {
                return;
            }

            var employee = (TimeInsightsEmployees)selectedItem;

            GoToTimeCardDetails(employee);
        });

        public ManagePunchLocationRestrictionsViewModel(IAppUtil appUtil, IAuthenticatedApimClient apimClient,
        ILogger logger, IMapper<TimeInsightsEmployees, EmployeePayPeriodReview> timeInsightsEmployeesMapper)
        {
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;

            _timeInsightsEmployeesMapper = timeInsightsEmployeesMapper;
            // Starts with the no-records text visible until a load picks a list and hides it.
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };

            // Resets the same two flags as LoadData before reloading.
            RetryCommand = new Command(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await LoadData();
            });

            RefreshCommand = new Command(async () => await RefreshPunchLocationRestrictionData());

            // The options are the same localized strings that the selection checks compare
            // against, so a selected value outside this list is treated as the current period.
            PayPeriodOptions = new List<string>
            {
                ResourceHelper.GetText("Previous"),
                ResourceHelper.GetText("Current"),
            };

            HasData = true;
            DataLoaded = false;
        }

        /// <summary>
        /// ReloadData catches its own exceptions, so IsRefreshing is always reset after the await.
        /// </summary>
        public async Task RefreshPunchLocationRestrictionData()
        {
            IsRefreshing = true;

            await ReloadData();

            IsRefreshing = false;
        }

        private async Task ReloadData()
        {
            try
            {
                HasData = true;
                var clientIds = new List<string>();
                var clientList = new List<int>();

                // When MyTeamFilters is null the lookup is skipped and the empty list stays; when
                // the key is absent, TryGetValue sets clientIds to null, hence the
                // null-conditional check below.
                _appUtil.MyTeamFilters?.TryGetValue("ClientId", out clientIds);

                if (clientIds?.Count > 0)
                {
                    foreach (var client in clientIds)
                    {
                        // A non-numeric id throws here, which the general catch handles by
                        // flagging no data and skipping the rest of the reload.
                        clientList.Add(Convert.ToInt32(client));
                    }
                }
                else
                { 
                    // Without a team filter every client from the authentication result is in
                    // scope.
                    clientList = _appUtil.AuthResult.AllClients.Select(x => x.ClientId).ToList(); 
                }

                List<TimeInsightsEmployees> currentPayPeriodEmployees = new List<TimeInsightsEmployees>();
                List<TimeInsightsEmployees> previousPayPeriodEmployees = new List<TimeInsightsEmployees>();
                var manageEmployeeApi = _apimClient.CreateService<IManageEmployeeService>();

                // Current pay period.
                var currentResponse = await manageEmployeeApi.GetPayPeriodEmployeeFilter(clientList.FirstOrDefault(), DateTime.Today.ToString("MM-dd-yyyy"), 5);

                // A non-OK status leaves this list empty instead of throwing, and the
                // previous-period request still runs.
                if (currentResponse.StatusCode == HttpStatusCode.OK)
                {
                    currentPayPeriodEmployees = JsonConvert.DeserializeObject<List<TimeInsightsEmployees>>(await currentResponse.Content.ReadAsStringAsync());
                    HasData = true;
                }

                // Previous pay period.
                var previousResponse = await manageEmployeeApi.GetPreviousPayPeriodEmployeeFilter(clientList.FirstOrDefault(), DateTime.Today.ToString("MM-dd-yyyy"), 5);

                if (previousResponse.StatusCode == HttpStatusCode.OK)
                {
                    previousPayPeriodEmployees = JsonConvert.DeserializeObject<List<TimeInsightsEmployees>>(await previousResponse.Content.ReadAsStringAsync());
                    HasData = true;
                }

                // Only the PunchLocationRestrictions section is replaced when a summary already
                // exists, so other data on the shared summary is kept.
                if (_appUtil.ManageTimeInsightsEmployees == null)
                {
                    _appUtil.ManageTimeInsightsEmployees = new TimeInsightsSummary()
                    {
                        PunchLocationRestrictions = new TimeInsightsPayPeriod()
                        {
                            CurrentPayPeriod = new List<TimeInsightsEmployees>(),
                            PreviousPayPeriod = new List<TimeInsightsEmployees>()
                        },
                    };
                }
                else
                {
                    _appUtil.ManageTimeInsightsEmployees.PunchLocationRestrictions = new TimeInsightsPayPeriod()
                    {
                        CurrentPayPeriod = new List<TimeInsightsEmployees>(),
                        PreviousPayPeriod = new List<TimeInsightsEmployees>()
                    };
                }

                // Keeps employees whose ClientId is in scope. For example, with clientList [10,
                // 20] and responses holding ClientIds 10 and 30, only the 10 entries are added. A
                // repeated id in clientList adds its employees twice.
                foreach (var clientId in clientList)
                {
                    _appUtil.ManageTimeInsightsEmployees.PunchLocationRestrictions.CurrentPayPeriod.AddRange(currentPayPeriodEmployees.Where(c => c.ClientId == clientId));
                    _appUtil.ManageTimeInsightsEmployees.PunchLocationRestrictions.PreviousPayPeriod.AddRange(previousPayPeriodEmployees.Where(c => c.ClientId == clientId));
                }

                // Load punch location restriction data.
                LoadPunchLocationRestrictions();
            }
            catch (AppNetworkError ex)
            {
                // Both catch blocks handle errors the same way: they log the error and set
                // IsNoDataFound, leaving the displayed collection unchanged.
                _logger.ReportException(ex);
                RefreshObj.IsNoDataFound = true;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                RefreshObj.IsNoDataFound = true;
            }
        }

        private void LoadPunchLocationRestrictions()
        {
            try
            {
                var timeInsightsEmployeeData = new List<TimeInsightsEmployees>();

                // Check if there are previously pulled punch location restriction data and add them to the list.
                if (_appUtil.ManageTimeInsightsEmployees != null)
                {
                    // If PunchLocationRestrictions is null, both null-conditional counts compare
                    // as false. This branch is entered when either period has entries, even if the
                    // selected one is empty, which ends with IsEmptyTimeCardsList true rather than
                    // the no-data path.
                    if (_appUtil.ManageTimeInsightsEmployees.PunchLocationRestrictions?.CurrentPayPeriod.Count > 0 ||
                        _appUtil.ManageTimeInsightsEmployees.PunchLocationRestrictions?.PreviousPayPeriod.Count > 0)
                    {
                        // Case-insensitive match against the localized "Previous"; null or any
                        // other value falls to the current period.
                        if (SelectedPayPeriodOption?.ToLower() == ResourceHelper.GetText("Previous").ToLower())
                        {
                            timeInsightsEmployeeData.AddRange(_appUtil.ManageTimeInsightsEmployees.PunchLocationRestrictions.PreviousPayPeriod);

                            HasData = true;
                            RefreshObj.IsNoRecordsTextVisible = false;
                        }
                        else
                        {
                            timeInsightsEmployeeData.AddRange(_appUtil.ManageTimeInsightsEmployees.PunchLocationRestrictions.CurrentPayPeriod);

                            HasData = true;
                            RefreshObj.IsNoRecordsTextVisible = false;
                        }

                        if (timeInsightsEmployeeData.Count > 0)
                        {
                            // Replaced only when the selected period has entries, so an empty
                            // period leaves the earlier mapped list in
                            // _appUtil.EmployeeTimeCardList.
                            _appUtil.EmployeeTimeCardList = timeInsightsEmployeeData.Select(_timeInsightsEmployeesMapper.Map).ToList();
                        }

                        HasData = true;
                        RefreshObj.IsNoRecordsTextVisible = false;
                        // Sorted ascending by NameFormatted and replaced as a new collection, so
                        // bindings see a single property change.
                        PunchLocationRestrictions = new ObservableCollection<TimeInsightsEmployees>(timeInsightsEmployeeData.OrderBy(r => r.NameFormatted));
                        IsEmptyTimeCardsList = PunchLocationRestrictions.Count == 0;
                        DataLoaded = true;
                        return;
                    }
                }

                // Reached when there is no cache or both periods are empty.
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
        /// Public entry point for the first load; unlike RefreshPunchLocationRestrictionData it
        /// resets the refresh flags and does not touch IsRefreshing.
        /// </summary>
        public async Task LoadData()
        {
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;

            await ReloadData();
        }

        /// <summary>
        /// async void, so the caller cannot observe failures; every exception is logged here. The
        /// session is checked first, and an invalid session shows the login page instead of
        /// navigating.
        /// </summary>
        private async void GoToTimeCardDetails(TimeInsightsEmployees timeInsightsEmployee)
        {
            try
            {
                var validSession = await _appUtil.HasValidSession();

                if (!validSession)
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                // Builds the navigation argument from the tapped row, passing null for the fourth
                // constructor argument.
                EmployeeInfo employee = new EmployeeInfo(timeInsightsEmployee.EmployeeUid, timeInsightsEmployee.FirstName, timeInsightsEmployee.LastName, null, timeInsightsEmployee.ClientId);

                var parameters = new Dictionary<string, object>
            {
                { "Employee", employee }
            };

                // The EmployeeInfo is passed under the key "Employee" to the "ManageEmployee"
                // route.
                await Shell.Current.GoToAsync("ManageEmployee", parameters);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Hook generated for the observable property; it re-filters the cached data for the new
        /// period without calling the service.
        /// </summary>
        partial void OnSelectedPayPeriodOptionChanged(string oldValue, string newValue)
        {
            if (newValue != oldValue)
            {
                LoadPunchLocationRestrictions();
            }
        }
    }
}
