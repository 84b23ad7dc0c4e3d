using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Modules.Expense.ViewModels.Interfaces;
using Microsoft.Maui.Primitives;

namespace DralaVan.Modules.Expense.Views;

/// <summary>
/// View for expense vendors
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseVendors : ContentPage
{
    public ExpenseVendors()
    {
        InitializeComponent();
        // Last() takes the most recently registered view model, so later registrations override
        // earlier ones; throws when none exist.
        BindingContext = ServiceProvider.GetServices<IExpenseVendorsViewModel>().Last();
    }
}
