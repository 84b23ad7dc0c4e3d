/*
 * Gives the XAML-compiled MAUI content page a parameterless constructor that builds its controls
 * from the paired markup.
 */
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseDetailReport : ContentPage
{
	public ExpenseDetailReport()
	{
		InitializeComponent();
	}
}
