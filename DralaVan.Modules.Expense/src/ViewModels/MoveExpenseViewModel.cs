/*
 * Lists the selected client's reports that can still take an expense, and moves one expense into
 * the report the user taps. Shell navigation supplies ExpenseId and origin flags through
 * ApplyQueryAttributes, which also starts loading through GetReportData. MoveExpense then sends
 * the stored _expenseId to the service and uses the origin flags to choose how many pages to pop.
 * GetReportData keeps only withdrawn, denied or draft reports and sets RefreshObj flags for the
 * empty or retry views. The Refresh and Retry commands reload through the same method.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.Expense.ViewModels
{
    public partial class MoveExpenseViewModel : ViewModelBase, IQueryAttributable
    {
        /// <summary>
        /// Used only in the constructor to create the IExpense service proxy.
        /// </summary>
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IExpense _expenseService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IToast _toastHelper;
        /// <summary>
        /// Holds the positive ExpenseId from the query as a string; an incoming 0 or null leaves
        /// the earlier value in place.
        /// </summary>
        private string _expenseId;
        /// <summary>
        /// Origin flags are set to true by query keys and are not reset here, so they steer every
        /// later MoveExpense call.
        /// </summary>
        private bool isFromExpenseDetailReport;
        private bool isFromUnattachedExpesne;


        [ObservableProperty]
        bool _isRefreshing;

        /// <summary>
        /// Each load replaces the whole collection rather than editing it.
        /// </summary>
        [ObservableProperty]
        ObservableCollection<ExpenseReport> _reportsList;
        public RelayCommand NewExpenseCommand { get; }
        public RelayCommand RetryCommand { get; set; }
        public RelayCommand AddExpenseItemCommand { get; }
        public RelayCommand<ExpenseReport> MoveExpenseCommand { get; }
        public RelayCommand RefreshCommand { get; set; }
        public MoveExpenseViewModel(IAuthenticatedApimClient expenseClient, IAlertsHelper alertsHelper, IActivityIndicator activityIndicator, IAppUtil appUtil, ILogger logger, IToast toastHelper)
        {
            _expenseClient = expenseClient;
            _appUtil = appUtil;
            _logger = logger;
            _activityIndicator = activityIndicator;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _expenseService = _expenseClient.CreateService<IExpense>();
            NewExpenseCommand = new RelayCommand(ExecuteNewExpenseCommand);

            // The starting state has no retry prompt and shows the no-records text until a load
            // finds reports.
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
            RefreshCommand = new RelayCommand(async () =>
            {
                IsRefreshing = true;
                await GetReportData();
                // GetReportData catches its own exceptions, so this line still runs and the
                // spinner stops after a failed load.
                IsRefreshing = false;
            });

            RetryCommand = new RelayCommand(async () =>
            {
                //Retry resets the flags to default.
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await GetReportData();
            });

            MoveExpenseCommand = new RelayCommand<ExpenseReport>(MoveExpense);
        }

        /// <summary>
        /// The method is async void because the interface method returns nothing, so callers cannot
        /// await the loads it starts.
        /// </summary>
        public async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.ContainsKey("ExpenseId"))
            {
                query.TryGetValue("ExpenseId", out object expenseId);

                // For example, a value of "42" or 42 becomes 42 and is stored as "42"; a null
                // value becomes 0 and is ignored.
                var incomingExpenseId = expenseId != null ? Convert.ToInt32(expenseId) : 0;
                if (incomingExpenseId > 0)
                {
                    _expenseId = incomingExpenseId.ToString();
                }
                await GetReportData();
                // Each handled key is removed so that the same dictionary, if it is applied again,
                // does not repeat the load or the flag.
                query.Remove("ExpenseId");
            }
            if (query.ContainsKey("unattachedExpense"))
            {
                isFromUnattachedExpesne = true;
                query.Remove("unattachedExpense");
            }
            if (query.ContainsKey("FromExpenseDetails"))
            {
                isFromExpenseDetailReport = true;
                query.Remove("FromExpenseDetails");
            }
            // This key reloads on its own, so a query that carries both ExpenseId and RefreshData
            // loads twice.
            if (query.ContainsKey("RefreshData"))
            {
                await GetReportData();
                query.Remove("RefreshData");
            }
        }

        /// <summary>
        /// Only moves that start from the unattached list ask for confirmation; other moves go
        /// ahead at once.
        /// </summary>
        private async void MoveExpense(ExpenseReport targetReport)
        {
            try
            {
                var isUserAgreedToMove = isFromUnattachedExpesne ? await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("MoveExpenseHeader"), TextHelper.GetText("MessageAlertMoveExpense"), TextHelper.GetText("MoveExpense"), TextHelper.GetText("NoCancel")) : true;

                if (isUserAgreedToMove)
                {
                    // If no positive ExpenseId was ever received, _expenseId is still null here.
                    HttpResponseMessage moveResponse = await _expenseService.MoveExpeseItem(targetReport.ReportId, _expenseId, _appUtil.SelectedClient.ClientId);
                    if (moveResponse.IsSuccessStatusCode)
                    {

                        // The page that is shown next receives these keys, so it can report the
                        // success and reload.
                        var queryAttributes = new Dictionary<string, object>() { { "MoveSuccess", true }, { "RefreshData", true } };

                        var navStack = Application.Current.MainPage.Navigation.NavigationStack;
                        // The branch is picked by origin. From the details page, one page is
                        // popped. When not from the unattached list, two are popped. From the
                        // unattached list with its page just below the top, it goes two back to
                        // UnattachedExpenses. Otherwise it goes three back.
                        if (isFromExpenseDetailReport)
                        {
                            _appUtil.ShouldRefreshExpenseReports = true;
                            await Shell.Current.GoToAsync("../", queryAttributes);
                        }
                        else if (isFromExpenseDetailReport || !isFromUnattachedExpesne)
                        {
                            _appUtil.ShouldRefreshExpenseReports = true;
                            await Shell.Current.GoToAsync("../../", queryAttributes);
                        }
                        else if (navStack != null && navStack.Count > 2 && ((navStack[navStack.Count - 2].BindingContext) as UnattachedExpensesViewModel != null))
                        {
                            await Shell.Current.GoToAsync($"../../UnattachedExpenses", queryAttributes);
                        }
                        else
                        {
                            _appUtil.ShouldRefreshExpenseReports = true;
                            await Shell.Current.GoToAsync("../../../UnattachedExpenses", queryAttributes);
                        }
                    }
                    else
                    {
                        // The report id is shown as the title and the raw response body as the
                        // message, followed by a failure toast.
                        await Application.Current.MainPage.DisplayAlert(targetReport.ReportId.ToString(), moveResponse.Content.ReadAsStringAsync().Result, "Ok");
                        _toastHelper.ShowToast(TextHelper.GetText("MoveFailed"), false, true, false);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged, so the user gets no feedback when the move fails
                // this way.
                _logger.ReportException(e);
            }
        }

        public async void ExecuteNewExpenseCommand()
        {
            try
            {
                // CreateReport receives the MoveExpense flag and the user's department profile for
                // the new report.
                var queryAttributes = new Dictionary<string, object>()
                {
                    { "MoveExpense", true } ,
                    { "CreateReportwithDeptID", _appUtil.UserProfileforDepartment }
                };
                await Shell.Current.GoToAsync($"CreateReport", queryAttributes);
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
        private async Task GetReportData()
        {
            try
            {
                UnattachedExpenses reports = new UnattachedExpenses();

                // Only the DraftReports part of the unattached-items response is used.
                var httpResponse = await _expenseService.GetUnattachedExpenseItems(_appUtil.SelectedClient.ClientId);

                if (httpResponse.IsSuccessStatusCode)
                {
                    reports = await ServiceHelper<UnattachedExpenses>.ReadResponse(httpResponse);
                    if (reports != null && reports.DraftReports.Any())
                    {
                        RefreshObj.IsNoRecordsTextVisible = false;
                        // A report in any status other than withdrawn, denied or draft is left out
                        // of the list.
                        ReportsList = new ObservableCollection<ExpenseReport>(
                            reports.DraftReports.Select(report => report)
                          .Where(report => report.Status == ExpenseReport.ReportStatus.withdrawn ||
                                           report.Status == ExpenseReport.ReportStatus.denied ||
                                           report.Status == ExpenseReport.ReportStatus.draft));
                    }
                    else
                    {
                        // An empty response, or one without draft reports, clears the list and
                        // marks no data found.
                        ReportsList = new ObservableCollection<ExpenseReport>();
                        RefreshObj.IsNoDataFound = true;
                    }
                }
                else
                {
                    // A failed status code shows the retry view and hides the no-records text.
                    // ReportsList keeps its previous contents.
                    RefreshObj.DataRefresh = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                // Exceptions lead to the same retry state as a failed status code.
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
            }
        }
    }
}
