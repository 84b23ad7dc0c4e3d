/*
 * Builds a MAUI page bound to the given view model, with a list using a custom item template.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ItemizedExpense : ContentPage
{
	public ItemizedExpense(ItemizedExpenseViewModel viewModel)
	{
		BindingContext = viewModel;
		InitializeComponent();
		// Has to follow InitializeComponent, which creates lvItemizedExpenses from the XAML.
		lvItemizedExpenses.ItemTemplate = ExpenseItemTemplate;
	}
}
