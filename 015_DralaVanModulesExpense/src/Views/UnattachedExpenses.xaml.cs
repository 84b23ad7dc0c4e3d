namespace DralaVan.Modules.Expense.Views;

public partial class UnattachedExpenses
{
}
