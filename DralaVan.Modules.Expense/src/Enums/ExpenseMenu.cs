/*
 * Four expense menu sections, implicitly numbered 0 to 3 in order.
 */
namespace DralaVan.Modules.Expense.Enums
{
    public enum ExpenseMenu
    {
        ApproverExpenses,
        ExpenseReports,
        UnattachedExpenses,
        MyReceipts,
    }
}
