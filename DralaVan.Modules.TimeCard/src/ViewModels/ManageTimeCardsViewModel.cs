/*
 * Shows a list of employees' time cards for approval, filtered to either the previous or the
 * current pay period. A refresh fetches approvals from the employee service for the selected
 * client ids and stores the response on the shared _appUtil. LoadApprovalsResponse then builds the
 * visible, name-sorted list from that stored response. Switching the pay-period option or retrying
 * only rebuilds the list from the stored response and makes no new request. Picking an employee
 * checks the session first and then navigates to the employee screen.
 */
using System.Net;
using System.Windows.Input;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.ServiceClients;
using View = DralaVan.Shared.Enums.View;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    public partial class ManageTimeCardsViewModel : ViewModelBase
    {
        [ObservableProperty]
        private bool _hasData;

        private readonly IAppUtil _appUtil;
        private readonly IAppConfiguration _appConfig;
        private readonly IAlertsHelper _alertsHelper;
        private readonly ILogger _logger;
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAuthenticatedApimClient _apimClient;
        [ObservableProperty]
        private bool _isRefreshing;
        [ObservableProperty]
        private ObservableCollection<EmployeePayPeriodReview> _timeCardApprovals;
        [ObservableProperty]
        private EmployeePayPeriodReview _selectedEmployee;
        [ObservableProperty]
        private List<string> _payPeriodOptions;
        [ObservableProperty]
        private bool _dataLoaded;
        [ObservableProperty]
        private bool _isEmptyTimeCardsList;

        /// <summary>
        /// Compared against the localized text, so it follows the same resource string as
        /// PayPeriodOptions; the NotifyPropertyChangedFor attribute below raises its change
        /// notification.
        /// </summary>
        public bool IsViewingPrevious => SelectedPayPeriodOption == ResourceHelper.GetText("Previous");
        public ICommand RetryCommand { get; set; }
        public ICommand RefreshCommand { get; set; }
        /// <summary>
        /// Sent with PAGE_SIZE as the paging arguments of GetTimeCardApprovals, so one refresh asks
        /// for up to 100 records from the first page.
        /// </summary>
        private int PAGE_NUMBER = 1;
        private int PAGE_SIZE = 100;

        /// <summary>
        /// The getter builds a new Command on every access. A null selection is ignored, and any
        /// other item must be an EmployeePayPeriodReview for the cast to succeed.
        /// </summary>
        public Command<object> SelectedTimeCardApproval => new Command<object>((selectedItem) => {
            if (selectedItem == null)
            {
                return;
            }
            var employee = (EmployeePayPeriodReview)selectedItem;

            GoToTimeCardDetails(employee);
        });

        /// <summary>
        /// Defaults to the previous pay period, so the first list built shows previous-period time
        /// cards.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsViewingPrevious))]
        private string _selectedPayPeriodOption = ResourceHelper.GetText("Previous");

        public ManageTimeCardsViewModel(IAppUtil appUtil,
            IAppConfiguration appConfig,
            IAlertsHelper alertsHelper,
            IMobileAuthHcmClient mobileAuthHcmClient,
            IAuthenticatedApimClient apimClient,
            ILogger logger)
        {
            _appUtil = appUtil;
            _appConfig = appConfig;
            _alertsHelper = alertsHelper;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _logger = logger;
            _apimClient = apimClient;

            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };

            // Retry rebuilds the list from the stored response only and does not call the service
            // again.
            RetryCommand = new Command(() =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                LoadData();
            });

            // Unlike RetryCommand, this goes back to the service for fresh data.
            RefreshCommand = new Command(async () =>
            {
                await RefreshTimeCardApprovalsData();
            });
            // These strings are the values SelectedPayPeriodOption takes, and
            // LoadApprovalsResponse matches against them.
            PayPeriodOptions =
            [
                ResourceHelper.GetText("Previous"),
                ResourceHelper.GetText("Current")
            ];
            PAGE_NUMBER = 1;
            HasData = true;
            DataLoaded = false;
        }

        /// <summary>
        /// Called when the list view is made: the list starts again from its first page with
        /// nothing selected.
        /// </summary>
        public void ResetLayout()
        {
            PAGE_NUMBER = 1;
            IsRefreshing = false;
            SelectedEmployee = null;
        }

        public async Task RefreshTimeCardApprovalsData()
        {
            PAGE_NUMBER = 1;
            // The flag is cleared afterwards in every case because ReloadData catches its own
            // exceptions.
            IsRefreshing = true;

            await ReloadData();            

            IsRefreshing = false;
        }

        private async Task ReloadData()
        {
            try
            {
                List<String> selectedClientIds = new List<String>();
                List<Int32> clientIds = new List<Int32>();
                // If MyTeamFilters is null, the empty list stays in place. The ?. on Count also
                // covers a null out value, and either way the code falls back to all clients.
                _appUtil.MyTeamFilters?.TryGetValue("ClientId", out selectedClientIds);
                if(selectedClientIds?.Count > 0)
                {
                    foreach(var id in selectedClientIds)
                    {
                        // For example, the filter values "12" and "7" become 12 and 7. A
                        // non-numeric id makes Convert throw, and the general catch then sets
                        // IsNoDataFound.
                        clientIds.Add(Convert.ToInt32(id));
                    }
                }
                else
                {
                    // With no client filter, approvals are requested for every client in the auth
                    // result.
                    clientIds = _appUtil.AuthResult.AllClients.Select(x => x.ClientId).ToList();
                }
                // Today's date is sent as a two-digit month-day-four-digit-year string.
                var result = await _apimClient.CreateService<IManageEmployeeService>().GetTimeCardApprovals(PAGE_NUMBER, PAGE_SIZE, DateTime.Today.ToString("MM-dd-yyyy"), clientIds);
                // For any status other than OK, the stored response and the displayed list stay as
                // they were, and no flag is set.
                if (result.StatusCode == HttpStatusCode.OK)
                {
                    // This overwrites the shared stored response that retry and pay-period changes
                    // later read. A null deserialization result reaches the no-data branch of
                    // LoadApprovalsResponse.
                    _appUtil.ManageTimeCardApprovals = JsonConvert.DeserializeObject<ClientPayPeriodReviewList>(await result.Content.ReadAsStringAsync());
                    LoadApprovalsResponse();
                }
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
        /// Rebuilds the list from the response already stored on _appUtil.
        /// </summary>
        private void LoadData()
        {
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;
            LoadApprovalsResponse();
        }

        private void LoadApprovalsResponse()
        {
            try
            {
                List<EmployeePayPeriodReview> pp = [];
                // With no stored response, TimeCardApprovals keeps its previous contents, and only
                // the no-data and loaded flags change.
                if (_appUtil.ManageTimeCardApprovals != null && _appUtil.ManageTimeCardApprovals.ClientPayPeriodReview != null)
                {
                    foreach (PayPeriodReviewModel payPeriodReview in _appUtil.ManageTimeCardApprovals.ClientPayPeriodReview)
                    {
                        // Employees from all clients are flattened into one list. A null
                        // EmployeePayPeriodReviews makes AddRange throw, which reaches the catch.
                        pp.AddRange(payPeriodReview.EmployeePayPeriodReviews);
                    }

                    // The comparison ignores case. A null option falls through to the
                    // current-period branch.
                    if (SelectedPayPeriodOption?.ToLower() == ResourceHelper.GetText("Previous").ToLower())
                    {
                        // The IsSelected flags are set on the shared review objects themselves.
                        // For example, if 3 employees are loaded and only 2 have a visible
                        // previous period, 2 employees are shown.
                        pp.ForEach(r => r.PreviousPayPeriod.IsSelected = true);
                        pp.ForEach(r => r.CurrentPayPeriod.IsSelected = false);
                        _appUtil.EmployeeTimeCardList = pp.Where(r => r.PreviousPayPeriod.IsVisible).ToList();
                        HasData = true;
                        RefreshObj.IsNoRecordsTextVisible = false;
                    }
                    else
                    {
                        pp.ForEach(r => r.PreviousPayPeriod.IsSelected = false);
                        pp.ForEach(r => r.CurrentPayPeriod.IsSelected = true);
                        _appUtil.EmployeeTimeCardList = pp.Where(r => r.CurrentPayPeriod.IsVisible).ToList();
                        HasData = true;
                        RefreshObj.IsNoRecordsTextVisible = false;
                    }

                    // A new collection replaces the old one rather than being updated, sorted by
                    // NameFormatted.
                    TimeCardApprovals = new ObservableCollection<EmployeePayPeriodReview>(_appUtil.EmployeeTimeCardList.OrderBy(r => r.NameFormatted));
                    // HasData stays true for an empty result; emptiness is reported only through
                    // this flag.
                    IsEmptyTimeCardsList = TimeCardApprovals.Count == 0;
                    DataLoaded = true;
                }
                else
                {
                    RefreshObj.IsNoDataFound = true;
                    DataLoaded = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the list clears HasData and DataLoaded, so the view
                // treats the data as unavailable.
                RefreshObj.IsNoDataFound = true;
                HasData = false;
                DataLoaded = false;
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// This is async void, so everything is wrapped in try/catch to keep exceptions from
        /// escaping the command that calls it.
        /// </summary>
        private async void GoToTimeCardDetails(EmployeePayPeriodReview employeePayPeriodReview)
        {
            try
            {
                // With an expired session, the user is sent to login and no navigation takes
                // place.
                if (!await _appUtil.HasValidSession())
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                // Only the id, names and client id are carried over; the fourth argument is passed
                // as null.
                EmployeeInfo employee = new EmployeeInfo(employeePayPeriodReview.EmployeeUId, employeePayPeriodReview.FirstName, employeePayPeriodReview.LastName, null, employeePayPeriodReview.ClientId);
                var navigationParameters = new Dictionary<string, object>
                {
                    { "Employee", employee }
                };

                // The route name comes from the enum member's name, and the employee travels as
                // the "Employee" navigation parameter.
                await Shell.Current.GoToAsync(View.ManageEmployee.ToString(), navigationParameters);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        partial void OnSelectedPayPeriodOptionChanged(string? oldValue, string newValue)
        {
            if (newValue != oldValue)
            {
                if (DataLoaded)
                {
                    // The event is tracked only after data has loaded, so switches before the
                    // first successful load are not recorded.
                    _logger.TrackEvent("Multi-FEIN: User changed Pay period");
                }
                // The list is rebuilt from the stored response without a network request.
                LoadApprovalsResponse();
            }
        }
    }
}
