namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseReceipt
{
    
    #region Constructors

    public ExpenseReceipt()
    {
        InitializeComponent();
    }

    #endregion
}
