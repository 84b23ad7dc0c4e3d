using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Modules.Expense.Validators;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Validators;
using DralaVan.Shared.ViewModels;
using Newtonsoft.Json;

namespace DralaVan.Modules.Expense.ViewModels
{
    /// <summary>
    /// A new expense: amount, date, vendor, category (GET Categories), note and attendees, saved with
    /// POST Expenses/Save into the report it was opened from (or unattached), with the receipt
    /// that ReceiptPreview hands on; or a report's expense opened to be updated (IsEditExpense).
    /// </summary>
    public partial class AddExpenseItemViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IToast _toast;
        private ExpenseReport _report;
        private ReceiptImage _receipt;
        private bool _isFromMyReceipts;
        private ExpenseItem _expense;

        public ValidatableObject<string> Amount { get; } = new();
        public ValidatableObject<string> Vendor { get; } = new();

        [ObservableProperty] private DateTime _expenseDate = DateTime.Today;
        [ObservableProperty] private string _notes;
        [ObservableProperty] private ObservableCollection<Category> _categories;
        [ObservableProperty] private Category _selectedCategory;
        [ObservableProperty] private bool _isCategoryMissing;
        [ObservableProperty] private ObservableCollection<WarningViolationMessage> _violationMessages;
        [ObservableProperty] private bool _isEditExpense;

        /// <summary>The expense's attendees: the Attendees page adds to and removes from this list.</summary>
        public ObservableCollection<Attendee> Attendees { get; } = new();

        public RelayCommand GoHomeCommand { get; }
        public RelayCommand BackCommand { get; }
        public AsyncRelayCommand SendCommand { get; }
        public RelayCommand VendorTapped { get; }
        public RelayCommand AttendeesTapped { get; }

        public AddExpenseItemViewModel(IAppUtil appUtil, ILogger logger, IToast toast, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _toast = toast;
            _expenseClient = expenseClient;
            Title = TextHelper.GetText("CreateExpenseItem");
            Amount.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = TextHelper.GetText("ReenterAmount") });
            Amount.Validations.Add(new NumericZeroValueValidator<string> { ValidationMessage = TextHelper.GetText("ReenterAmount") });
            Vendor.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = TextHelper.GetText("EnterVendorName") });
            Vendor.Validations.Add(new SpecialCharacterValidator<string> { ValidationMessage = TextHelper.GetText("ReportNameSpecialCharError") });
            // A shown error goes (or changes) as the value is corrected.
            foreach (var field in new[] { Amount, Vendor })
                field.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(field.Value) && !field.IsValid) field.Validate(); };
            GoHomeCommand = new RelayCommand(async () => await GoBack());
            BackCommand = new RelayCommand(async () => await GoBack());
            SendCommand = new AsyncRelayCommand(ExecuteSendCommand);
            VendorTapped = new RelayCommand(async () => await Shell.Current.GoToAsync("ExpenseVendors"));
            AttendeesTapped = new RelayCommand(async () => await Shell.Current.GoToAsync("Attendees", new Dictionary<string, object> { { "Attendees", Attendees } }));
        }

        // A shown "Select a category" goes once a category is picked.
        partial void OnSelectedCategoryChanged(Category value)
        {
            if (IsCategoryMissing)
                IsCategoryMissing = value == null;
        }

        public new async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("SelectedReport", out var report))
                _report = report as ExpenseReport;
            if (query.TryGetValue("selectedAttachment", out var receipt))
                _receipt = receipt as ReceiptImage;
            if (query.TryGetValue("navigatingfromMyReceipts", out var fromMyReceipts))
                _isFromMyReceipts = fromMyReceipts is true;
            // Removed once taken, so coming back from Attendees keeps what was typed since.
            if (query.Remove("SelectedVendor", out var vendor))
                Vendor.Value = vendor as string;
            // An expense to update (IsEditExpense) or to copy into a new one fills the form.
            if (query.Remove("SelectedExpense", out var expense) && expense is ExpenseItem item)
            {
                _expense = item;
                IsEditExpense = query.TryGetValue("IsEditExpense", out var edit) && edit is true;
                Amount.Value = item.Price.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Vendor.Value = item.Description;
                ExpenseDate = item.Date;
                Notes = item.Note;
            }
            if (query.TryGetValue("receiptOCRDetails", out var ocr) && ocr is IEnumerable<OCRResponse> details)
            {
                var total = details.FirstOrDefault()?.results?.FirstOrDefault(r => r.FieldName.Equals("total", StringComparison.OrdinalIgnoreCase));
                if (total != null)
                    Amount.Value = total.FieldValue;
            }
            if (Categories == null)
                await LoadCategories();
        }

        private async Task LoadCategories()
        {
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().GetCategories(_appUtil.SelectedClient.ClientId);
                if (response.IsSuccessStatusCode)
                {
                    Categories = new ObservableCollection<Category>(await ServiceHelper<List<Category>>.ReadResponse(response) ?? new List<Category>());
                    SelectedCategory = Categories.FirstOrDefault(c => c.CategoryID == _expense?.Category_CategoryID);
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        public async Task ExecuteSendCommand()
        {
            try
            {
                var valid = Amount.Validate() & Vendor.Validate();
                IsCategoryMissing = SelectedCategory == null;
                if (!valid || IsCategoryMissing)
                    return;
                var item = IsEditExpense ? _expense : new ExpenseItem { Currency = "USD", ExpenseReport_ExpenseReportId = _report?.ReportId ?? 0 };
                item.Date = ExpenseDate;
                item.Description = Vendor.Value;
                item.Category_CategoryID = SelectedCategory.CategoryID;
                item.Price = double.Parse(Amount.Value, System.Globalization.CultureInfo.InvariantCulture);
                item.Note = Notes;
                if (_receipt != null)
                    item.ReceiptImages = new List<ReceiptImage> { _receipt };
                // The attendees travel as the item's category extra info (JSON).
                if (Attendees.Any())
                    item.CategoryExtraInfoStr = JsonConvert.SerializeObject(Attendees);
                var response = await _expenseClient.CreateService<IExpense>().SaveExpenseItem(_appUtil.SelectedClient.ClientId, item);
                if (response.IsSuccessStatusCode)
                {
                    _toast.ShowToast(TextHelper.GetText("SaveExpense"), true);
                    _appUtil.ShouldRefreshExpenseReports = true;
                    if (_isFromMyReceipts && _receipt != null)
                        await AttachReceiptAndShowMyReceipts(response);
                    else
                        await GoBackAndRefresh();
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

        /// <summary>
        /// A receipt from My Receipts made into an expense: the save answers the new expense's id,
        /// the receipt is attached to it (PUT expenses/{id}/attach), and My Receipts is shown again
        /// (beneath the receipt's preview).
        /// </summary>
        private async Task AttachReceiptAndShowMyReceipts(HttpResponseMessage saved)
        {
            var expenseId = await ServiceHelper<int>.ReadResponse(saved);
            var response = await _expenseClient.CreateService<IExpense>().LinkReceipt(_appUtil.SelectedClient.ClientId, expenseId, _receipt.ReceiptImageId);
            if (!response.IsSuccessStatusCode)
                _toast.ShowToast(TextHelper.GetText("UnknownError"), false);
            await Shell.Current.GoToAsync("../../");
        }
    }

    /// <summary>One expense, read-only (a draft report's expense menu opens it in AddExpenseItem to edit); itemized ones open their items.</summary>
    public partial class ViewExpenseViewModel : ViewModelBase, IQueryAttributable
    {
        [ObservableProperty] private ExpenseItem _selectedExpense;
        [ObservableProperty] private ExpenseReport _selectedReport;

        public RelayCommand ItemizeCommand { get; }
        public RelayCommand MoveCommand { get; }

        public ViewExpenseViewModel()
        {
            ItemizeCommand = new RelayCommand(async () => await Shell.Current.GoToAsync("ItemizedExpense", new Dictionary<string, object> { { "SelectedExpense", SelectedExpense } }));
            // Into another draft report (MoveExpense lists them); an expense of no report is an unattached one.
            MoveCommand = new RelayCommand(async () => await Shell.Current.GoToAsync("MoveExpense", SelectedReport == null
                ? new Dictionary<string, object> { { "ExpenseId", SelectedExpense.ExpenseItemID }, { "unattachedExpense", true } }
                : new Dictionary<string, object> { { "ExpenseId", SelectedExpense.ExpenseItemID } }));
        }

        public new void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("SelectedExpense", out var expense))
                SelectedExpense = expense as ExpenseItem;
            if (query.TryGetValue("SelectedReport", out var report))
                SelectedReport = report as ExpenseReport;
        }
    }

    /// <summary>The items of an itemized expense; a tap opens one for editing.</summary>
    public partial class ItemizedExpenseViewModel : ViewModelBase, IQueryAttributable
    {
        [ObservableProperty] private ExpenseItem _selectedExpense;
        [ObservableProperty] private ObservableCollection<ExpenseItem> _itemizedExpenses;

        public RelayCommand<ExpenseItem> EditItemizeChildCommand { get; }

        public ItemizedExpenseViewModel()
        {
            EditItemizeChildCommand = new RelayCommand<ExpenseItem>(async item =>
            {
                if (item != null)
                    await Shell.Current.GoToAsync("EditItemizeExpense", new Dictionary<string, object> { { "SelectedExpense", item } });
            });
        }

        public new void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("SelectedExpense", out var expense) && expense is ExpenseItem item)
            {
                SelectedExpense = item;
                ItemizedExpenses = new ObservableCollection<ExpenseItem>(item.ExpenseItems ?? new List<ExpenseItem>());
            }
        }
    }

    /// <summary>One item of an itemized expense: its vendor and notes, saved with POST Expenses/Save.</summary>
    public partial class EditItemizedExpenseViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private ExpenseItem _item;

        public ValidatableObject<string> Vendor { get; } = new();

        [ObservableProperty] private string _notes;
        [ObservableProperty] private bool _hasExpenseItems = true;

        public RelayCommand EditItemizeCommand { get; }
        public RelayCommand VendorTapped { get; }

        public EditItemizedExpenseViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _expenseClient = expenseClient;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
            Vendor.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = TextHelper.GetText("EnterVendorName") });
            EditItemizeCommand = new RelayCommand(async () => await Save());
            VendorTapped = new RelayCommand(async () => await Shell.Current.GoToAsync("ExpenseVendors"));
        }

        public new void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("SelectedExpense", out var expense) && expense is ExpenseItem item)
            {
                _item = item;
                Vendor.Value = item.Description;
                Notes = item.Note;
            }
            if (query.TryGetValue("SelectedVendor", out var vendor))
                Vendor.Value = vendor as string;
        }

        private async Task Save()
        {
            try
            {
                if (!Vendor.Validate() || _item == null)
                    return;
                _item.Description = Vendor.Value;
                _item.Note = Notes;
                var response = await _expenseClient.CreateService<IExpense>().SaveExpenseItem(_appUtil.SelectedClient.ClientId, _item);
                if (response.IsSuccessStatusCode)
                    await GoBackAndRefresh();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }

    /// <summary>The attendees of an expense; "Add" opens the attendee search.</summary>
    public partial class AttendeesViewModel : ViewModelBase, IQueryAttributable
    {
        [ObservableProperty] private ObservableCollection<Attendee> _attendees = new();
        [ObservableProperty] private bool _showAttendeeAdded;

        public RelayCommand AddTapped { get; }
        public RelayCommand<Attendee> RemoveTapped { get; }

        public AttendeesViewModel()
        {
            AddTapped = new RelayCommand(async () => await Shell.Current.GoToAsync("AddAttendees"));
            RemoveTapped = new RelayCommand<Attendee>(attendee =>
            {
                Attendees.Remove(attendee);
                ShowAttendeeAdded = Attendees.Any();
            });
        }

        public new void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            // The list of the expense form that opened this page, so the attendees given here are the form's.
            if (query.Remove("Attendees", out var list) && list is ObservableCollection<Attendee> formAttendees)
                Attendees = formAttendees;
            // One picked from the search (AddAttendees) or a new one (AddNewAttendee); removed once
            // taken, as Shell hands the page its earlier keys again.
            foreach (var key in new[] { "SelectedAttendee", "AddNewAttendeeName" })
                if (query.Remove(key, out var attendee) && attendee is Attendee added && !Attendees.Any(a => a.Name == added.Name))
                    Attendees.Add(added);
            ShowAttendeeAdded = Attendees.Any();
        }
    }

    /// <summary>The departments a report can be charged to (GET Departments/{client}/search); a tap picks one.</summary>
    public partial class DepartmentsLookupViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private Department _selected;

        [ObservableProperty] private ObservableCollection<Department> _departments;
        [ObservableProperty] private bool _hasResults;

        public RelayCommand<Department> ItemSelectedCommand { get; }
        public AsyncRelayCommand<string> SearchTextChangedCommand { get; }

        public DepartmentsLookupViewModel(IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _expenseClient = expenseClient;
            ItemSelectedCommand = new RelayCommand<Department>(async department =>
            {
                if (department != null)
                    await GoBackAndRefresh(new Dictionary<string, object> { { "SelectedDepartment", department } });
            });
            SearchTextChangedCommand = new AsyncRelayCommand<string>(Search);
        }

        public new async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("SelectedDepartment", out var department))
                _selected = department as Department;
            await Search(string.Empty);
        }

        private async Task Search(string text)
        {
            try
            {
                var response = await _expenseClient.CreateService<IExpense>().GetDepartments(_appUtil.SelectedClient.ClientId, text ?? string.Empty, _selected?.DepartmentID ?? _appUtil.UserProfileforDepartment);
                if (response.IsSuccessStatusCode)
                {
                    var departments = await ServiceHelper<List<Department>>.ReadResponse(response) ?? new List<Department>();
                    departments.ForEach(d => d.IsSelected = d.DepartmentID == _selected?.DepartmentID);
                    Departments = new ObservableCollection<Department>(departments);
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            finally
            {
                HasResults = Departments?.Any() == true;
            }
        }
    }
}
