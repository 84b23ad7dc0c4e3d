/*
 * Registers the expense module's screens with Prism so each page can be reached by navigation.
 * RegisterTypes pairs most views with their view models, and OnInitialized does nothing. Prism
 * calls RegisterTypes on an IModule before OnInitialized, so every screen is already registered by
 * the time the module is initialized.
 */
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Modules.Expense.Views;
using Prism.Ioc;
using Prism.Modularity;

namespace DralaVan.Modules.Expense
{
    public class ExpenseModule : IModule
    {
        /// <summary>
        /// Left empty, so loading the module adds registrations only and runs no startup work or
        /// initial navigation.
        /// </summary>
        public void OnInitialized( IContainerProvider containerProvider )
        {
        }

        /// <summary>
        /// Each RegisterForNavigation call maps a view to a navigation key, which defaults to the
        /// view's type name. Registering the same key twice can therefore make later navigation
        /// resolve to the wrong screen.
        /// </summary>
        public void RegisterTypes( IContainerRegistry containerRegistry )
        {
            // Views.Expense must be qualified because inside the DralaVan.Modules.Expense
            // namespace the bare name Expense refers to the namespace, not the view.
            containerRegistry.RegisterForNavigation<Views.Expense, ExpenseViewModel>();
            containerRegistry.RegisterForNavigation<CreateReport, CreateReportViewModel>();
            containerRegistry.RegisterForNavigation<ExpenseReports, ExpenseReportsViewModel>();
            containerRegistry.RegisterForNavigation<ExpenseDetailReport, ExpenseDetailReportViewModel>();
            containerRegistry.RegisterForNavigation<ExpenseVendors, ExpenseVendorsViewModel>();
            containerRegistry.RegisterForNavigation<AddExpenseItem, AddExpenseItemViewModel>();
            containerRegistry.RegisterForNavigation<ViewExpense, ViewExpenseViewModel>();
            containerRegistry.RegisterForNavigation<AddAttendees, AddAttendeesViewModel>();
            containerRegistry.RegisterForNavigation<AddNewAttendee, AddNewAttendeeViewModel>();
            containerRegistry.RegisterForNavigation<Attendees, AttendeesViewModel>();
            containerRegistry.RegisterForNavigation<ExpenseMileageEntry, ExpenseMileageEntryViewModel>();
            containerRegistry.RegisterForNavigation<MapAddress, MapAddressViewModel>();
            containerRegistry.RegisterForNavigation<EditReport, EditReportViewModel>();
            containerRegistry.RegisterForNavigation<ApproverExpenses, ApproverExpensesViewModel>();
            // Unlike the other registrations, this one pairs no view model type, so this call
            // attaches no binding context to ApproverReport.
            containerRegistry.RegisterForNavigation<ApproverReport>();
            containerRegistry.RegisterForNavigation<ApproverExpenseDetail, ApproverExpenseDetailViewModel>();
            containerRegistry.RegisterForNavigation<ItemizedExpense, ItemizedExpenseViewModel>();
            containerRegistry.RegisterForNavigation<EditItemizeExpense, EditItemizedExpenseViewModel>();
            containerRegistry.RegisterForNavigation<ExpenseReceipt, ExpenseReceiptViewModel>();
            containerRegistry.RegisterForNavigation<MyReceipts, MyReceiptsViewModel>();
            containerRegistry.RegisterForNavigation<NewReceipt, NewReceiptViewModel>();
            containerRegistry.RegisterForNavigation<Receipts, ReceiptsViewModel>();
            containerRegistry.RegisterForNavigation<MoveExpense, MoveExpenseViewModel>();
            containerRegistry.RegisterForNavigation<UnattachedExpenses, UnattachedExpensesViewModel>();
        }
    }
}
