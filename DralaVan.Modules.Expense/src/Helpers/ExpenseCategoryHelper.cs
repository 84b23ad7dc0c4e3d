using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Expense.Helpers
{
    /// <summary>
    /// The expenses name only their category's id (Category_CategoryID): as My Receipts does, the
    /// category is looked up in GET Categories and shown as the expense's CategoryDisplayName
    /// ("Itemized expense" for an itemized one, whose items get their own category).
    /// </summary>
    public static class ExpenseCategoryHelper
    {
        public static async Task ShowCategories(IExpense expenseService, int clientId, IEnumerable<ExpenseItem> expenses)
        {
            var response = await expenseService.GetCategories(clientId);
            var categories = response.IsSuccessStatusCode ? await ServiceHelper<List<Category>>.ReadResponse(response) : null;
            foreach (var item in expenses.Concat(expenses.SelectMany(e => e.ExpenseItems ?? new List<ExpenseItem>())))
            {
                item.CategoryItem = categories?.FirstOrDefault(c => c.CategoryID == item.Category_CategoryID);
                item.CategoryDisplayName = item.IsItemized ? TextHelper.GetText("ItemizeExpense") : item.CategoryItem?.DisplayName;
            }
        }
    }
}
