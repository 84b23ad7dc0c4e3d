/*
 * Backs an expense reports screen with draft, submitted and approved tabs. LoadDrafts fetches the
 * selected client's reports through the authenticated client and sorts them by stage and status
 * into three observable lists. It runs on navigation to the page, on retry, and when query
 * attributes ask for a refresh, and it raises HasAllExpenseReports when it ends. The tab commands
 * switch the selection and visibility flags, while the navigation methods open the detail and
 * create pages through Shell with a parameter dictionary. Each load also registers for submit and
 * withdraw messages, which show a toast and then unregister.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Expense.Messages;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Utilities;
using DralaVan.Modules.Expense.Helpers;

namespace DralaVan.Modules.Expense.ViewModels
{
    public partial class ExpenseReportsViewModel : Shared.ViewModels.ViewModelBase, IQueryAttributable
    {
        /// <summary>
        /// LoadDrafts calls CreateService on this client to get the IExpense service for each load.
        /// </summary>
        readonly IAuthenticatedApimClient _expenseClient;
        /// <summary>
        /// Supplies the selected client id, the department profile for new reports, and the
        /// app-wide refresh flag that ApplyQueryAttributes reads and clears.
        /// </summary>
        readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private IExpense _expenseService;
        private readonly IToast _toastHelper;

        [ObservableProperty]
        private bool _hasBothCurrentAndUpcomingBenefits;
        /// <summary>
        /// Each tab command sets one of these three selection flags true and the other two false;
        /// the constructor starts on the draft tab.
        /// </summary>
        [ObservableProperty]
        private bool _isDraftViewSelected;
        [ObservableProperty]
        private bool _isSubmittedViewSelected;
        [ObservableProperty]
        private bool _isApprovedViewSelected;

        [ObservableProperty]
        private bool _isSubmitSuccessStatusMessageVisible;

        [ObservableProperty]
        private string _submitSuccessMessage;
        Timer timer;
        public RelayCommand<ExpenseReport> NavigateCommand { get; }
        [ObservableProperty]
        private ObservableCollection<ExpenseReport> _draftListItems;
        [ObservableProperty]
        private ObservableCollection<ExpenseReport> _submittedListItems;
        [ObservableProperty]
        private ObservableCollection<ExpenseReport> _approvedListItems;
        [ObservableProperty]
        private bool _hasExpenseReports;

        /// <summary>
        /// False while LoadDrafts runs or after an InvokeLoaderMessage, and true once a load
        /// finishes, whether it succeeded, failed or threw.
        /// </summary>
        [ObservableProperty]
        private bool _hasAllExpenseReports;
        /// <summary>
        /// Per-tab list visibility flags; each tab command sets its own true and the others false,
        /// and LoadDrafts can set them again after a non-empty result.
        /// </summary>
        [ObservableProperty]
        private bool _hasAllDraftReports;
        [ObservableProperty]
        private bool _hasAllSubmittedReports;
        [ObservableProperty]
        bool _hasAllApprovedReports;
        public RelayCommand DraftViewCommand { get; set; }
        public RelayCommand RetryCommand { get; set; }
        public RelayCommand SubmittedViewCommand { get; set; }
        public RelayCommand ApprovedViewCommand { get; set; }
        public RelayCommand NewExpenseCommand { get; }
        /// <summary>
        /// Starts on the draft tab with its list visible and RefreshObj showing the no-records
        /// text, then wires the commands and a loader message that clears HasAllExpenseReports
        /// until the next load ends.
        /// </summary>
        public ExpenseReportsViewModel(IToast toastHelper, IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient)
        {
            _expenseClient = expenseClient;
            _appUtil = appUtil;
            _logger=logger;
            _toastHelper = toastHelper;
            IsDraftViewSelected = true;
            HasAllDraftReports = true;
            HasBackButton = true;
            RefreshObj = new Shared.ViewModels.RefreshObject()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };
            NewExpenseCommand = new RelayCommand(ExecuteNewExpenseCommand);

            // The three tab commands mirror each other: each selects its tab, shows only its list
            // and hides the submit success message, and none of them reloads data.
            DraftViewCommand = new RelayCommand( async () =>
            {
                IsDraftViewSelected = true;
                IsSubmitSuccessStatusMessageVisible = false;
                IsSubmittedViewSelected = false;
                IsApprovedViewSelected = false;
                HasAllSubmittedReports = false;
                HasAllApprovedReports = false;
                HasAllDraftReports = true;
            });

            SubmittedViewCommand = new RelayCommand(async () =>
            {
                IsDraftViewSelected = false;
                IsSubmitSuccessStatusMessageVisible = false;
                IsSubmittedViewSelected = true;
                IsApprovedViewSelected = false;
                HasAllDraftReports = false;
                HasAllSubmittedReports = true;
                HasAllApprovedReports = false;

            });

            ApprovedViewCommand = new RelayCommand(async () =>
            {
                IsDraftViewSelected = false;
                IsSubmitSuccessStatusMessageVisible = false;
                IsSubmittedViewSelected = false;
                IsApprovedViewSelected = true;
                HasAllDraftReports = false;
                HasAllSubmittedReports = false;
                HasAllApprovedReports = true;

            });

            // Restores the two RefreshObj values the constructor set, then reloads; IsNoDataFound
            // keeps its last value until the load sets it.
            RetryCommand = new RelayCommand(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await LoadDrafts();
            });

            NavigateCommand = new RelayCommand<ExpenseReport>(LoadExpenseDetails);
            // Registered once per instance here, and left in place by UnsubscribeForMessages.
            WeakReferenceMessenger.Default.Register<InvokeLoaderMessage>(this, (sender, m) => {
                HasAllExpenseReports = false;
            });
        }
        /// <summary>
        /// Handles the delete and refresh keys Shell passes in. A value that is not a bool makes
        /// the cast throw, which the catch logs, skipping the remaining steps. Being async void,
        /// the caller does not wait for the reload.
        /// </summary>
        public async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            try
            {

                if (query.ContainsKey("IsReportDeleted"))
                {
                    if ((bool)query["IsReportDeleted"])
                    {
                        _toastHelper.ShowToast(TextHelper.GetText("AlertReportDelete"), true, true, false);
                    }
                    // Removing the key after use keeps a later pass over the same dictionary from
                    // showing the toast again.
                    query.Remove("IsReportDeleted");
                }

                // A refresh runs when the query key is true or the app-wide flag is set. For
                // example, with the key present as false and the flag false, nothing loads, but
                // the key is still removed.
                if (query.ContainsKey("ShouldRefreshExpenseReports") || _appUtil.ShouldRefreshExpenseReports)
                {
                    bool shouldRefresh = false;
                    if (query.ContainsKey("ShouldRefreshExpenseReports"))
                    {
                        shouldRefresh = (bool)query["ShouldRefreshExpenseReports"];
                    }

                    if (shouldRefresh || _appUtil.ShouldRefreshExpenseReports)
                    {
                        // Cleared before loading so the same app-wide request is served only once.
                        _appUtil.ShouldRefreshExpenseReports = false;
                        await LoadDrafts();
                    }
                    query.Remove("ShouldRefreshExpenseReports");
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
        /// <summary>
        /// Reloads on every visit to the page; ApplyQueryAttributes may also load when it sees a
        /// refresh request.
        /// </summary>
        public async Task OnNavigatedTo()
        {
            await LoadDrafts();
        }
        /// <summary>
        /// Opens the detail page with the tapped report under the key selectedReport; navigation
        /// errors are logged, not thrown.
        /// </summary>
        private async void LoadExpenseDetails(ExpenseReport selectedDraft)
        {
            try
            {
                var navigationParameter = new Dictionary<string, object>()
            {
                { "selectedReport", selectedDraft }
            };

                await Shell.Current.GoToAsync("ExpenseDetailReport", navigationParameter);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
        /// <summary>
        /// Opens CreateReport, passing the department profile from IAppUtil under
        /// CreateReportwithDeptID.
        /// </summary>
        public async void ExecuteNewExpenseCommand()
        {
            try
            {
                var navigationParameter = new Dictionary<string, object>()
            {
                { "CreateReportwithDeptID", _appUtil.UserProfileforDepartment }
            };

                await Shell.Current.GoToAsync("CreateReport", navigationParameter);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
        /// <summary>
        /// Registers the message handlers on each call, then clears HasAllExpenseReports for the
        /// duration of the load. On a non-success status code, the lists and IsNoDataFound keep
        /// their previous values.
        /// </summary>
        private async Task LoadDrafts()
        {
            SubscribeForMessages();
            try
            {
                HasAllExpenseReports = false;

                // A null SelectedClient throws here, and the catch logs it, leaving the lists as
                // they were.
                var response = await _expenseClient.CreateService<IExpense>().GetDraftItems(_appUtil.SelectedClient.ClientId);
                if (response.IsSuccessStatusCode)
                {
                    var results = await ServiceHelper<List<ExpenseReport>>.ReadResponse(response);
                    // A null or empty result clears all three lists and flags no data.
                    if (results != null && results.Any())
                    {
                        List<ExpenseReport> ReportsdraftItems = new();
                        List<ExpenseReport> ReportsSubmittedItems = new();
                        List<ExpenseReport> ReportsApprovedItems = new();
                        // On a non-empty result, the visible list is shown again for the draft or
                        // submitted tab; the approved tab's flags are left alone.
                        if (IsDraftViewSelected)
                            HasAllDraftReports = true;
                        else if (IsSubmittedViewSelected)
                        {
                            HasAllSubmittedReports = true;
                            HasAllDraftReports = false;
                        }

                        foreach (var report in results)
                        {
                            // A status missing from GetStageFromStatus falls to inProgress but
                            // matches none of the draft statuses, so it appears in no tab.
                            var stage = GetStageFromStatus(report.Status);

                            // Reports go to a tab by stage first, then by status. A fullyReviewed
                            // report is still inApproval, not approved, so it goes with the submitted.
                            if (stage == ExpenseReport.ReportStage.inProgress)
                            {
                                if (report.Status == ExpenseReport.ReportStatus.draft || report.Status == ExpenseReport.ReportStatus.denied || report.Status == ExpenseReport.ReportStatus.withdrawn)
                                {
                                    ReportsdraftItems.Add(report);
                                }
                            }
                            else if (stage == ExpenseReport.ReportStage.inApproval || stage == ExpenseReport.ReportStage.historical)
                            {
                                // Example: exported maps to historical and lands in the approved
                                // list; approved maps to inApproval yet lands there too, because
                                // within these two stages the status check picks the tab.
                                if (report.Status == ExpenseReport.ReportStatus.submitted || report.Status == ExpenseReport.ReportStatus.edited || report.Status == ExpenseReport.ReportStatus.fullyReviewed)
                                {
                                    ReportsSubmittedItems.Add(report);
                                }
                                else if (report.Status == ExpenseReport.ReportStatus.approved || report.Status == ExpenseReport.ReportStatus.paid || report.Status == ExpenseReport.ReportStatus.exported || report.Status == ExpenseReport.ReportStatus.fullyApproved)
                                {
                                    ReportsApprovedItems.Add(report);
                                }
                            }
                        }
                        // All three lists are assigned after the loop, even when empty.
                        DraftListItems = new ObservableCollection<ExpenseReport>(ReportsdraftItems);
                        SubmittedListItems = new ObservableCollection<ExpenseReport>(ReportsSubmittedItems);
                        ApprovedListItems = new ObservableCollection<ExpenseReport>(ReportsApprovedItems);
                        // Marks the result as having data, even if every report was filtered out
                        // of all three lists.
                        RefreshObj.IsNoDataFound = false;
                    }
                    else
                    {
                        DraftListItems = new ObservableCollection<ExpenseReport>();
                        SubmittedListItems = new ObservableCollection<ExpenseReport>();
                        ApprovedListItems = new ObservableCollection<ExpenseReport>();
                        RefreshObj.IsNoDataFound = true;
                    }

                }

            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            finally
            {
                // Runs on success, failure and exception alike, so a load never ends with the flag
                // false.
                HasAllExpenseReports = true;
            }
        }
        /// <summary>
        /// Guards with IsRegistered because the toolkit's messenger throws when the same recipient
        /// registers twice for one message type.
        /// </summary>
        void SubscribeForMessages()
        {
            try
            {
                if (!WeakReferenceMessenger.Default.IsRegistered<SubmittedReportMessage>(this))
                WeakReferenceMessenger.Default.Register<SubmittedReportMessage>(this, (sender, m) =>
                {
                    var args = m.Value;
                    // A Value of zero skips the toast but still unsubscribes.
                    if (args != 0)
                        _toastHelper.ShowToast(TextHelper.GetText("AlertSubmitSuccess"), true, true, false);
                    // Either handler removes both registrations, so after one submit or withdraw
                    // message neither is heard until LoadDrafts registers them again.
                    UnsubscribeForMessages();
                });

                if (!WeakReferenceMessenger.Default.IsRegistered<WithdrawReportMessage>(this))
                WeakReferenceMessenger.Default.Register<WithdrawReportMessage>(this, (sender, m) =>
                {
                    var args = m.Value;
                    if (args != 0)
                        _toastHelper.ShowToast(TextHelper.GetText("AlertWithdrawSuccess"), true, false, false);
                    UnsubscribeForMessages();
                });

            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
        void UnsubscribeForMessages()
        {
            try
            {
                WeakReferenceMessenger.Default.Unregister<SubmittedReportMessage>(this);
                WeakReferenceMessenger.Default.Unregister<WithdrawReportMessage>(this);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
        /// <summary>
        /// Maps each status to a stage; approved counts as inApproval rather than historical, and
        /// the tab it lands in is decided again by status in LoadDrafts.
        /// </summary>
        protected ExpenseReport.ReportStage GetStageFromStatus(ExpenseReport.ReportStatus status)
        {
            switch (status)
            {
                case ExpenseReport.ReportStatus.draft:
                case ExpenseReport.ReportStatus.withdrawn:
                case ExpenseReport.ReportStatus.denied:
                    return ExpenseReport.ReportStage.inProgress;
                case ExpenseReport.ReportStatus.submitted:
                case ExpenseReport.ReportStatus.edited:
                case ExpenseReport.ReportStatus.approved:
                case ExpenseReport.ReportStatus.fullyReviewed:
                    return ExpenseReport.ReportStage.inApproval;
                case ExpenseReport.ReportStatus.fullyApproved:
                case ExpenseReport.ReportStatus.exported:
                case ExpenseReport.ReportStatus.paid:
                    return ExpenseReport.ReportStage.historical;
            }
            // Any status not listed above is treated as inProgress.
            return ExpenseReport.ReportStage.inProgress;
        }
    }
}
