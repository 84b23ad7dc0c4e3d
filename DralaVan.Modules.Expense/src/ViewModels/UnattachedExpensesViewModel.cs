using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Expense.ViewModels
{
    /// <summary>
    /// The expenses not yet in a report. Opened from the expense menu it offers "Add expense";
    /// opened from My Receipts (fromMyReceipt) the user picks the expense the receipt goes to.
    /// </summary>
    public partial class UnattachedExpensesViewModel : ViewModelBase
    {
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        [ObservableProperty]
        private ObservableCollection<ExpenseItem> _unattachedExpenseItems;

        [ObservableProperty]
        private bool _hasExpenseItems;

        [ObservableProperty]
        private bool _isAvailableExpenses = true;

        [ObservableProperty]
        private string _pageTitleforUnattachExpense = TextHelper.GetText("UnattachedExpenses");

        private ReceiptImage _receipt;

        public RelayCommand AddExpenseItemCommand { get; }
        public RelayCommand<ExpenseItem> TabPageCommand { get; }

        public UnattachedExpensesViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _expenseClient = expenseClient;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
            AddExpenseItemCommand = new RelayCommand(async () => await Shell.Current.GoToAsync("AddExpenseItem"));
            TabPageCommand = new RelayCommand<ExpenseItem>(OpenExpense);
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            _receipt = query.TryGetValue("fromMyReceipt", out var receipt) ? receipt as ReceiptImage : null;
            IsAvailableExpenses = _receipt == null;
            PageTitleforUnattachExpense = TextHelper.GetText(_receipt == null ? "UnattachedExpenses" : "AttachtoExistingExpenseItem");
        }

        public async Task OnNavigatedTo()
        {
            if (!DoNotRefreshOnBackNavigation)
                await LoadExpenses();
        }

        private async Task LoadExpenses()
        {
            HasExpenseItems = false;
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().GetUnattachedExpenses(_appUtil.SelectedClient.ClientId);
                if (response.IsSuccessStatusCode)
                {
                    var result = await ServiceHelper<UnattachedExpenses>.ReadResponse(response);
                    var items = result?.Expenses ?? new List<ExpenseItem>();
                    foreach (var expenseItem in items)
                    {
                        expenseItem.IsNoteAvailable = !string.IsNullOrEmpty(expenseItem.Note);
                        expenseItem.IsReimbursableExpense = !expenseItem.CompanyExpense;
                        expenseItem.IsReceiptAvailable = expenseItem.ReceiptImages?.Count > 0;
                    }
                    await ExpenseCategoryHelper.ShowCategories(_expenseClient.CreateService<IExpense>(), _appUtil.SelectedClient.ClientId, items);
                    UnattachedExpenseItems = new ObservableCollection<ExpenseItem>(items);
                    RefreshObj.IsNoDataFound = !items.Any();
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
                HasExpenseItems = true;
            }
        }

        /// <summary>Attaches the receipt from My Receipts to the tapped expense, or opens the expense.</summary>
        private async void OpenExpense(ExpenseItem expense)
        {
            try
            {
                if (expense == null)
                    return;
                if (_receipt != null)
                {
                    var response = await _expenseClient.CreateService<IExpense>().LinkReceipt(_appUtil.SelectedClient.ClientId, expense.ExpenseItemID, _receipt.ReceiptImageId);
                    if (response.IsSuccessStatusCode)
                        await GoBackAndRefresh();
                    return;
                }
                await Shell.Current.GoToAsync("ViewExpense", new Dictionary<string, object> { { "SelectedExpense", expense } });
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
