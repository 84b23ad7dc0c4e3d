using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Messages;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Expense.ViewModels
{
    /// <summary>
    /// One report: its expenses (GET expenseitems); a draft can get expenses and be submitted or
    /// deleted, a submitted one withdrawn. Opened from the report list (selectedReport) or right
    /// after a report is created (NewReportId).
    /// </summary>
    public partial class ExpenseDetailReportViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAlertsHelper _alertsHelper;

        [ObservableProperty] private ExpenseReport _selectedDraftReport;
        [ObservableProperty] private string _dateRange;
        [ObservableProperty] private double _totalAmount;
        [ObservableProperty] private bool _hasExpenseItems;
        [ObservableProperty] private bool _isEditingAllowed;
        [ObservableProperty] private bool _isAddExpenseButton;
        [ObservableProperty] private bool _isSubmitButton;
        [ObservableProperty] private bool _isWithdrawButton;
        [ObservableProperty] private bool _hasViolation;
        [ObservableProperty] private bool _isBlockViolationCountHigher;
        [ObservableProperty] private string _policyWarningMessageDisplay;
        [ObservableProperty] private bool _isPolicyWarningListCollapsed;
        [ObservableProperty] private ObservableCollection<WarningViolationMessage> _warningMessage;

        public RelayCommand ToggleChevronCommand { get; set; }
        public RelayCommand SubmitCommand { get; set; }
        public RelayCommand WithdrawCommand { get; }
        public RelayCommand DeleteReportCommand { get; }
        public RelayCommand AddExpenseCommand { get; }
        public RelayCommand<ExpenseItem> ViewExpenseCommand { get; }
        public RelayCommand<ExpenseItem> EditDeleteCommand { get; }

        public ExpenseDetailReportViewModel(IAppUtil appUtil, ILogger logger, IAlertsHelper alertsHelper, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _alertsHelper = alertsHelper;
            _expenseClient = expenseClient;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
            ToggleChevronCommand = new RelayCommand(() => IsPolicyWarningListCollapsed = !IsPolicyWarningListCollapsed);
            SubmitCommand = new RelayCommand(async () => await Submit());
            WithdrawCommand = new RelayCommand(async () => await Withdraw());
            DeleteReportCommand = new RelayCommand(async () => await DeleteReport());
            AddExpenseCommand = new RelayCommand(async () => await Shell.Current.GoToAsync("AddExpenseItem", new Dictionary<string, object> { { "SelectedReport", SelectedDraftReport } }));
            ViewExpenseCommand = new RelayCommand<ExpenseItem>(async item =>
            {
                if (item != null)
                    await Shell.Current.GoToAsync("ViewExpense", new Dictionary<string, object> { { "SelectedExpense", item }, { "SelectedReport", SelectedDraftReport } });
            });
            EditDeleteCommand = new RelayCommand<ExpenseItem>(async item => await EditOrDelete(item));
        }

        public new async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            try
            {
                if (query.TryGetValue("selectedReport", out var report) && report is ExpenseReport selected)
                    SelectedDraftReport = selected;
                else if (query.TryGetValue("NewReportId", out var id) && int.TryParse(id?.ToString(), out var reportId))
                    SelectedDraftReport = await FindReport(reportId);
                if (!DoNotRefreshOnBackNavigation)
                    await LoadExpenses();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private async Task<ExpenseReport> FindReport(int reportId)
        {
            var response = await _expenseClient.CreateService<IExpense>().GetDraftItems(_appUtil.SelectedClient.ClientId);
            var reports = response.IsSuccessStatusCode ? await ServiceHelper<List<ExpenseReport>>.ReadResponse(response) : null;
            return reports?.FirstOrDefault(r => r.ReportId == reportId) ?? new ExpenseReport { ReportId = reportId };
        }

        private async Task LoadExpenses()
        {
            var report = SelectedDraftReport;
            if (report == null)
                return;
            DateRange = $"{report.ReportstartDate} - {report.ReportEndDate}";
            var editable = report.Status == ExpenseReport.ReportStatus.draft || report.Status == ExpenseReport.ReportStatus.denied || report.Status == ExpenseReport.ReportStatus.withdrawn;
            IsEditingAllowed = IsAddExpenseButton = editable;
            IsWithdrawButton = report.Status == ExpenseReport.ReportStatus.submitted;
            HasExpenseItems = false;
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().GetReportExpenses(_appUtil.SelectedClient.ClientId, report.ReportId);
                if (response.IsSuccessStatusCode)
                {
                    var items = await ServiceHelper<List<ExpenseItem>>.ReadResponse(response) ?? new List<ExpenseItem>();
                    foreach (var item in items)
                    {
                        item.IsNoteAvailable = !string.IsNullOrEmpty(item.Note);
                        item.IsReimbursableExpense = !item.CompanyExpense;
                        item.IsReceiptAvailable = item.ReceiptImages?.Count > 0;
                        item.IsExpenseItemEditable = editable;
                    }
                    await ExpenseCategoryHelper.ShowCategories(_expenseClient.CreateService<IExpense>(), _appUtil.SelectedClient.ClientId, items);
                    report.Expenses = items;
                    TotalAmount = items.Sum(i => i.Price);
                    RefreshObj.IsNoDataFound = !items.Any();
                }
                else
                {
                    RefreshObj.DataRefresh = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                }
            }
            finally
            {
                HasExpenseItems = report.Expenses?.Any() == true;
                IsSubmitButton = editable && HasExpenseItems;
            }
        }

        /// <summary>An editable expense's menu (the row's kabob): Edit opens it in AddExpenseItem, Delete asks first.</summary>
        private async Task EditOrDelete(ExpenseItem item)
        {
            var edit = TextHelper.GetText("Edit");
            var delete = TextHelper.GetText("Delete");
            var action = await _alertsHelper.DisplayActionSheetAsync(null, TextHelper.GetText("Cancel"), new[] { edit, delete });
            if (action == edit)
                await GoToExpenseItemEditCommandAsync(item, true);
            else if (action == delete)
                ConfirmDelete(item);
        }

        /// <summary>The expense in AddExpenseItem: to be updated (isEdit), else copied into a new one.</summary>
        public async Task GoToExpenseItemEditCommandAsync(ExpenseItem item, bool isEdit)
        {
            if (item == null)
                return;
            await Shell.Current.GoToAsync("AddExpenseItem", new Dictionary<string, object>
            {
                { "SelectedExpense", item },
                { "SelectedReport", SelectedDraftReport },
                { "IsEditExpense", isEdit }
            });
        }

        public async void ConfirmDelete(ExpenseItem item)
        {
            try
            {
                if (item == null || !await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Delete"), item.Description, TextHelper.GetText("Delete"), TextHelper.GetText("Cancel")))
                    return;
                var response = await _expenseClient.CreateService<IExpense>().DeleteExpense(_appUtil.SelectedClient.ClientId, item.ExpenseItemID);
                if (response.IsSuccessStatusCode)
                    await LoadExpenses();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private async Task Submit()
        {
            try
            {
                var report = SelectedDraftReport;
                var response = await _expenseClient.CreateService<IExpense>().SubmitReport(_appUtil.SelectedClient.ClientId, report.ReportId);
                if (response.IsSuccessStatusCode)
                {
                    _appUtil.ShouldRefreshExpenseReports = true;
                    await GoBackAndRefresh();
                    WeakReferenceMessenger.Default.Send(new SubmittedReportMessage(report.ReportId));
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private async Task Withdraw()
        {
            try
            {
                if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("TitleAlertWarning"), TextHelper.GetText("MessageAlertWithdrawReceipt"), TextHelper.GetText("Ok"), TextHelper.GetText("Cancel")))
                    return;
                var report = SelectedDraftReport;
                var response = await _expenseClient.CreateService<IExpense>().WithdrawReport(_appUtil.SelectedClient.ClientId, report.ReportId);
                if (response.IsSuccessStatusCode)
                {
                    _appUtil.ShouldRefreshExpenseReports = true;
                    await GoBackAndRefresh();
                    WeakReferenceMessenger.Default.Send(new WithdrawReportMessage(report.ReportId));
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private async Task DeleteReport()
        {
            try
            {
                if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Delete"), SelectedDraftReport.Title, TextHelper.GetText("Delete"), TextHelper.GetText("Cancel")))
                    return;
                var response = await _expenseClient.CreateService<IExpense>().DeleteReport(_appUtil.SelectedClient.ClientId, SelectedDraftReport.ReportId);
                if (response.IsSuccessStatusCode)
                    await GoBackAndRefresh(new Dictionary<string, object> { { "IsReportDeleted", true }, { "ShouldRefreshExpenseReports", true } });
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
