/*
 * Constructs the expense-item page, sets a light or dark visual state and binds the injected view
 * model; pressing back runs that view model's GoHomeCommand before default back handling.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Platforms;

namespace DralaVan.Modules.Expense.Views;

public partial class AddExpenseItem : ContentPage
{
	public AddExpenseItem(AddExpenseItemViewModel vm)
    {
        InitializeComponent();
        // Visual state is chosen from the theme once InitializeComponent has built the page's state groups.
        VisualStateManager.GoToState(this, ThemeService.DarkTheme ? "DarkTheme" : "LightTheme");
        BindingContext = vm;
	}
    
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
    }
    
    protected override bool OnBackButtonPressed()
    {
        (BindingContext as AddExpenseItemViewModel)?.GoHomeCommand.Execute(null);
        return base.OnBackButtonPressed();
    }
}
