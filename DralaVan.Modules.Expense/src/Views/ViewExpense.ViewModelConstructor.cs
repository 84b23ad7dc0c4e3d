using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class ViewExpense : ContentPage
{
    public ViewExpense(ViewModels.ViewExpenseViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
