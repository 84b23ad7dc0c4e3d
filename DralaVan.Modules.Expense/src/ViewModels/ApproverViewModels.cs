using System.Collections.ObjectModel;
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Newtonsoft.Json;

namespace DralaVan.Modules.Expense.ViewModels
{
    /// <summary>The approver's tasks: the reports of the team waiting for approval (GET reporttasks).</summary>
    public partial class ApproverExpensesViewModel : ViewModelBase
    {
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        [ObservableProperty]
        private ObservableCollection<ExpenseReport> _reports;

        [ObservableProperty]
        private bool _hasReports;

        public RelayCommand<ExpenseReport> OpenReportCommand { get; }

        public ApproverExpensesViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _expenseClient = expenseClient;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
            OpenReportCommand = new RelayCommand<ExpenseReport>(async report =>
            {
                if (report != null)
                    await Shell.Current.GoToAsync(nameof(Views.ApproverExpenseDetail), new Dictionary<string, object> { { "SelectedReport", report } });
            });
        }

        public async Task OnNavigatedTo()
        {
            if (DoNotRefreshOnBackNavigation)
                return;
            HasReports = false;
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().GetReportTasks(_appUtil.SelectedClient.ClientId);
                if (response.IsSuccessStatusCode)
                {
                    var reports = await ServiceHelper<List<ExpenseReport>>.ReadResponse(response) ?? new List<ExpenseReport>();
                    Reports = new ObservableCollection<ExpenseReport>(reports);
                    RefreshObj.IsNoDataFound = !reports.Any();
                }
                else
                {
                    RefreshObj.DataRefresh = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            finally
            {
                HasReports = Reports?.Any() == true;
            }
        }
    }

    /// <summary>A report waiting for the approver: its expenses (GET expenseitems) and the approve / deny actions.</summary>
    public partial class ApproverExpenseDetailViewModel : ViewModelBase
    {
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        [ObservableProperty]
        private ExpenseReport _selectedReport;

        [ObservableProperty]
        private string _dateRange;

        [ObservableProperty]
        private double _totalAmount;

        [ObservableProperty]
        private bool _hasViolation;

        [ObservableProperty]
        private bool _isBlockViolationCountHigher;

        [ObservableProperty]
        private string _policyWarningMessageDisplay;

        [ObservableProperty]
        private bool _isPolicyWarningListCollapsed;

        [ObservableProperty]
        private ObservableCollection<WarningViolationMessage> _warningMessage;

        public RelayCommand ToggleChevronCommand { get; }
        public RelayCommand ApproveTapped { get; }
        public RelayCommand DenyTapped { get; }

        public ApproverExpenseDetailViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _expenseClient = expenseClient;
            ToggleChevronCommand = new RelayCommand(() => IsPolicyWarningListCollapsed = !IsPolicyWarningListCollapsed);
            ApproveTapped = new RelayCommand(async () => await Confirm(true));
            DenyTapped = new RelayCommand(async () => await Confirm(false));
        }

        public override async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (!query.TryGetValue("SelectedReport", out var report) || report is not ExpenseReport selected)
                return;
            SelectedReport = selected;
            DateRange = $"{selected.ReportstartDate} - {selected.ReportEndDate}";
            TotalAmount = selected.Total;
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().GetReportExpenses(_appUtil.SelectedClient.ClientId, selected.ReportId);
                if (response.IsSuccessStatusCode)
                    selected.Expenses = await ServiceHelper<List<ExpenseItem>>.ReadResponse(response);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        private async Task Confirm(bool approve)
        {
            if (SelectedReport == null)
                return;
            await Shell.Current.GoToAsync(nameof(Views.ApproverReport), new Dictionary<string, object>
            {
                { "SelectedReport", SelectedReport },
                { "IsApprove", approve }
            });
        }
    }

    /// <summary>
    /// Confirms an approval or denial with the approver's comments (required to deny) and sends it
    /// (POST ExpenseReports/approve or /deny).
    /// </summary>
    public partial class ApproverReportViewModel : ViewModelBase
    {
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IToast _toast;
        private ExpenseReport _report;
        private bool _isApprove;

        [ObservableProperty]
        private string _comments;

        [ObservableProperty]
        private bool _isCommentRequired;

        [ObservableProperty]
        private bool _isCommentReq;

        [ObservableProperty]
        private string _confirmationMessage;

        [ObservableProperty]
        private string _confirmationButton;

        public RelayCommand CancelCommand { get; }
        public RelayCommand ConfirmationCommand { get; }

        public ApproverReportViewModel(IAppUtil appUtil, ILogger logger, IToast toast, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _toast = toast;
            _expenseClient = expenseClient;
            CancelCommand = new RelayCommand(async () => await GoBack());
            ConfirmationCommand = new RelayCommand(async () => await Send());
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("SelectedReport", out var report))
                _report = report as ExpenseReport;
            if (query.TryGetValue("IsApprove", out var approve))
                _isApprove = approve is true;
            Title = TextHelper.GetText(_isApprove ? "Approve" : "Deny");
            ConfirmationButton = Title;
            ConfirmationMessage = _report?.Title;
            IsCommentReq = !_isApprove;
        }

        private async Task Send()
        {
            try
            {
                IsCommentRequired = !_isApprove && string.IsNullOrWhiteSpace(Comments);
                if (IsCommentRequired || _report == null)
                    return;
                var body = new StringContent(JsonConvert.SerializeObject(new { reportIds = new[] { _report.ReportId }, comments = Comments }), Encoding.UTF8, "application/json");
                var service = _expenseClient.CreateService<IExpense>();
                var response = _isApprove
                    ? await service.ApproveReport(_appUtil.SelectedClient.ClientId, body)
                    : await service.DenyReport(_appUtil.SelectedClient.ClientId, body);
                if (response.IsSuccessStatusCode)
                {
                    _toast.ShowToast(_report.Title + ": " + Title, true);
                    await Shell.Current.GoToAsync("../..");
                }
                else
                {
                    _toast.ShowToast(TextHelper.GetText("UnknownError"), false);
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
