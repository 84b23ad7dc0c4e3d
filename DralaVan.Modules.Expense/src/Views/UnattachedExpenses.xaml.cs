/*
 * Hands page navigation on to the view model's own handler each time the page is shown.
 */
namespace DralaVan.Modules.Expense.Views;

public partial class UnattachedExpenses
{
    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // BindingContext must already be this view model type, or the cast throws here.
        await ((ViewModels.UnattachedExpensesViewModel)BindingContext).OnNavigatedTo();
    }
}
