/*
 * Builds the expense page from its markup, then binds it to the view model's shared Instance.
 */
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class Expense : ContentPage
{
    public Expense()
    {
        InitializeComponent();

        BindingContext = ExpenseViewModel.Instance;
    }
}
