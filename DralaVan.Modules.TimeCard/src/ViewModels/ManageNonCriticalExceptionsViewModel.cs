/*
 * View model for a screen that lists employees with non-critical time card exceptions for either
 * the current or the previous pay period. ReloadData works out the client ids, fetches both pay
 * periods from the manage-employee API and keeps the rows for those clients in the shared
 * _appUtil.ManageTimeInsightsEmployees summary. LoadNonCriticalExceptions then takes the list for
 * the selected pay period, sorts it by formatted name and publishes it. Changing the pay period
 * only re-filters the stored summary and makes no new API call. Tapping a row opens the employee
 * screen.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows.Input;

namespace DralaVan.Modules.TimeCard.ViewModels;

public partial class ManageNonCriticalExceptionsViewModel : ViewModelBase
{
    [ObservableProperty]
    private bool _hasData;

    [ObservableProperty]
    private bool _isRefreshing;

    [ObservableProperty]
    private bool _nonCriticalExceptionsVisible = true;

    [ObservableProperty]
    private ObservableCollection<TimeInsightsEmployees> _nonCriticalExceptions;

    [ObservableProperty]
    private TimeInsightsEmployees _selectedEmployee;

    [ObservableProperty]
    private List<string> _payPeriodOptions;

    /// <summary>
    /// Starts on the "Previous" resource text. IsViewingPrevious and LoadNonCriticalExceptions
    /// compare against that same text, so option values must come from ResourceHelper.
    /// </summary>
    [ObservableProperty]
    private string _selectedPayPeriodOption = ResourceHelper.GetText("Previous");

    [ObservableProperty]
    private bool _dataLoaded;

    [ObservableProperty]
    private bool _isEmptyTimeCardsList;

    private readonly IAppUtil _appUtil;

    private readonly ILogger _logger;

    private readonly IAuthenticatedApimClient _apimClient;

    private readonly IMapper<TimeInsightsEmployees, EmployeePayPeriodReview> _timeInsightsEmployeesMapper;

    public ManageNonCriticalExceptionsViewModel(
        IAppUtil appUtil,
        IAuthenticatedApimClient apimClient,
        ILogger logger,
        IMapper<TimeInsightsEmployees, EmployeePayPeriodReview> timeInsightsEmployeesMapper)
    {
        _appUtil = appUtil;
        _logger = logger;
        _apimClient = apimClient;
        _timeInsightsEmployeesMapper = timeInsightsEmployeesMapper;

        RefreshObj = new RefreshObject
        {
            DataRefresh = false,
            IsNoRecordsTextVisible = true,
        };

        // Resets the refresh flags the same way LoadData does before it reloads.
        RetryCommand = new Command(async () =>
        {
            RefreshObj.IsNoRecordsTextVisible = true;
            RefreshObj.DataRefresh = false;
            await LoadData();
        });

        RefreshCommand = new Command(async () =>
        {
            await RefreshNonCriticalExceptionData();
        });

        PayPeriodOptions = new List<string>()
        {
            ResourceHelper.GetText("Previous"),
            ResourceHelper.GetText("Current")
        };

        HasData = true;

        DataLoaded = false;
    }

    public bool IsViewingPrevious => SelectedPayPeriodOption == ResourceHelper.GetText("Previous");

    public ICommand RetryCommand { get; set; }

    public ICommand RefreshCommand { get; set; }

    /// <summary>
    /// Each get builds a new Command. A null selection is ignored, and the cast throws if the item
    /// is not a TimeInsightsEmployees.
    /// </summary>
    public Command<object> SelectedNonCriticalException
    {
        get => new Command<object>(selectedItem =>
        {
            if (selectedItem != null)
            {
                var employee = (TimeInsightsEmployees)selectedItem;
                GoToTimeCardDetails(employee);
            }
        });
    }

    public async Task RefreshNonCriticalExceptionData()
    {
        // ReloadData catches its own exceptions, so IsRefreshing is cleared once it returns.
        IsRefreshing = true;
        await ReloadData();
        IsRefreshing = false;
    }

    /// <summary>
    /// Reload the current and previous pay period data for the filtered clients.
    /// </summary>
    private async Task ReloadData()
    {
        try
        {
            // Stays false unless at least one of the two pay period calls below returns OK.
            HasData = false;

            var clientsFromFilter = new List<string>();
            var clientList = new List<int>();

            if (_appUtil.MyTeamFilters != null)
            {
                // If the key is missing, clientsFromFilter can be left null; the ?.Count check
                // below then falls back to all clients.
                _appUtil.MyTeamFilters.TryGetValue("ClientId", out clientsFromFilter);
            }

            if (clientsFromFilter?.Count > 0)
            {
                foreach (var clientId in clientsFromFilter)
                {
                    // A non-numeric id makes Convert.ToInt32 throw, which the general catch
                    // reports before setting IsNoDataFound.
                    clientList.Add(Convert.ToInt32(clientId));
                }
            }
            else
            {
                clientList = _appUtil.AuthResult.AllClients.Select(x => x.ClientId).ToList();
            }

            List<TimeInsightsEmployees> currentPayPeriodEmployees = new List<TimeInsightsEmployees>();
            List<TimeInsightsEmployees> previousPayPeriodEmployees = new List<TimeInsightsEmployees>();
            var manageEmployeeApi = _apimClient.CreateService<IManageEmployeeService>();

            // Only the first client id is sent, or 0 when the list is empty. The response is
            // filtered against the whole list further down. For example, with filter ids [12, 7]
            // the request uses 12, but rows with ClientId 12 or 7 are both kept.
            var currentPayPeriodResponse = await manageEmployeeApi.GetPayPeriodEmployeeFilter(
                    clientList.FirstOrDefault(),
                    DateTime.Today.ToString("MM-dd-yyyy"),
                    2);

            // On any non-OK status the list stays empty, so that pay period simply shows no rows.
            if (currentPayPeriodResponse.StatusCode == HttpStatusCode.OK)
            {
                currentPayPeriodEmployees = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TimeInsightsEmployees>>(await currentPayPeriodResponse.Content.ReadAsStringAsync());
                HasData = true;
            }

            var previousPayPeriodResponse = await manageEmployeeApi.GetPreviousPayPeriodEmployeeFilter(
                    clientList.FirstOrDefault(),
                    DateTime.Today.ToString("MM-dd-yyyy"),
                    2);

            if (previousPayPeriodResponse.StatusCode == HttpStatusCode.OK)
            {
                previousPayPeriodEmployees = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TimeInsightsEmployees>>(await previousPayPeriodResponse.Content.ReadAsStringAsync());
                HasData = true;
            }

            // NonCriticalExceptions is always replaced with fresh lists, so rows from an earlier
            // load never pile up. Any other parts of an existing summary are left untouched.
            if (_appUtil.ManageTimeInsightsEmployees == null)
            {
                _appUtil.ManageTimeInsightsEmployees = new TimeInsightsSummary
                {
                    NonCriticalExceptions = new TimeInsightsPayPeriod
                    {
                        CurrentPayPeriod = new List<TimeInsightsEmployees>(),
                        PreviousPayPeriod = new List<TimeInsightsEmployees>(),
                    },
                };
            }
            else
            {
                _appUtil.ManageTimeInsightsEmployees.NonCriticalExceptions = new TimeInsightsPayPeriod
                {
                    CurrentPayPeriod = new List<TimeInsightsEmployees>(),
                    PreviousPayPeriod = new List<TimeInsightsEmployees>(),
                };
            }

            // Rows are grouped in clientList order. A client id listed twice would add its rows
            // twice.
            foreach (var clientId in clientList)
            {
                _appUtil.ManageTimeInsightsEmployees.NonCriticalExceptions.CurrentPayPeriod.AddRange(currentPayPeriodEmployees.Where(c => c.ClientId == clientId));
                _appUtil.ManageTimeInsightsEmployees.NonCriticalExceptions.PreviousPayPeriod.AddRange(previousPayPeriodEmployees.Where(c => c.ClientId == clientId));
            }

            LoadNonCriticalExceptions();
        }
        catch (AppNetworkError ex)
        {
            _logger.ReportException(ex);
            // If this fails before the summary is rebuilt, the earlier stored data stays in place.
            // HasData may also remain false from the start of the reload.
            RefreshObj.IsNoDataFound = true;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            RefreshObj.IsNoDataFound = true;
        }
    }

    public async Task LoadData()
    {
        RefreshObj.DataRefresh = false;
        RefreshObj.IsNoRecordsTextVisible = true;
        await ReloadData();
    }

    private void LoadNonCriticalExceptions()
    {
        try
        {
            var employees = new List<TimeInsightsEmployees>();

            // When both pay periods are empty or missing, the else branch shows the no-data state
            // rather than an empty list.
            if (_appUtil.ManageTimeInsightsEmployees != null &&
                (_appUtil.ManageTimeInsightsEmployees.NonCriticalExceptions?.CurrentPayPeriod.Count > 0 ||
                _appUtil.ManageTimeInsightsEmployees.NonCriticalExceptions?.PreviousPayPeriod.Count > 0))
            {
                if (SelectedPayPeriodOption?.ToLower() == ResourceHelper.GetText("Previous").ToLower())
                {
                    employees.AddRange(_appUtil.ManageTimeInsightsEmployees.NonCriticalExceptions.PreviousPayPeriod);
                    HasData = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                }
                else
                {
                    employees.AddRange(_appUtil.ManageTimeInsightsEmployees.NonCriticalExceptions.CurrentPayPeriod);
                    HasData = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                }

                // EmployeeTimeCardList is overwritten only when the chosen period has rows.
                // Otherwise it keeps whatever an earlier load put there.
                if (employees.Count > 0)
                {
                    _appUtil.EmployeeTimeCardList = employees.Select(_timeInsightsEmployeesMapper.Map).ToList();
                }

                HasData = true;
                RefreshObj.IsNoRecordsTextVisible = false;
                NonCriticalExceptions = new ObservableCollection<TimeInsightsEmployees>(employees.OrderBy(r => r.NameFormatted));
                // If the chosen period is empty but the other one is not, this branch still runs.
                // The result is an empty list with IsEmptyTimeCardsList true and DataLoaded true.
                IsEmptyTimeCardsList = NonCriticalExceptions.Count == 0;
                DataLoaded = true;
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
            HasData = false;
            DataLoaded = false;
            _logger.ReportException(ex);
        }
    }

    /// <summary>
    /// Navigate to time card details.
    /// </summary>
    private async void GoToTimeCardDetails(TimeInsightsEmployees timeInsightsEmployee)
    {
        // This is async void, so callers cannot await it or catch its exceptions; everything is
        // therefore handled here.
        try
        {
            // An expired session sends the user to the login page instead of navigating.
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            var employee = new EmployeeInfo(timeInsightsEmployee.EmployeeUid, timeInsightsEmployee.FirstName, timeInsightsEmployee.LastName, null, timeInsightsEmployee.ClientId);

            var navigationParameter = new Dictionary<string, object>
            {
                { "Employee", employee },
            };

            // The "ManageEmployee" route gets the EmployeeInfo under the "Employee" key.
            await Shell.Current.GoToAsync("ManageEmployee", navigationParameter);
        }
        catch (Exception exception)
        {
            _logger.ReportException(exception);
        }
    }

    partial void OnSelectedPayPeriodOptionChanged(string oldValue, string newValue)
    {
        // Re-filters only the summary that ReloadData already stored. If no reload has run yet,
        // the no-data branch is taken.
        if (newValue != oldValue)
        {
            LoadNonCriticalExceptions();
        }
    }
}
