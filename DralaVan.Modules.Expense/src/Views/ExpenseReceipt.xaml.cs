/*
 * Builds the receipt view's UI, then binds it to the supplied view model.
 */
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseReceipt
{
    
    #region Constructors

    public ExpenseReceipt(ExpenseReceiptViewModel vm)
    {
        InitializeComponent();
        // Bindings declared in the view resolve against this view model.
        BindingContext = vm;
    }

    #endregion
}
