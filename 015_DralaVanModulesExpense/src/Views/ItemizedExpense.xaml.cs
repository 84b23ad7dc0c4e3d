using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ItemizedExpense : ContentPage
{
	public ItemizedExpense()
	{
		// Builds the XAML-declared controls; named elements stay null until this runs.
		InitializeComponent();
	}
}
