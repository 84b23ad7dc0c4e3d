/*
 * Builds the view's XAML-defined content, then uses the view model passed to the constructor as
 * its binding context.
 */
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class EditItemizeExpense
{
    public EditItemizeExpense(EditItemizedExpenseViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
