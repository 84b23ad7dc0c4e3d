/*
 * Builds the XAML-defined view, then uses the injected view model as its binding context.
 */
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class MoveExpense
{
    public MoveExpense(MoveExpenseViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
