using DralaVan.Modules.Expense.ViewModels;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Expense.Views;

public partial class MyReceipts : ContentPage
{
	public MyReceipts(MyReceiptsViewModel viewModel)
	{
        InitializeComponent();
        // Both navigation handlers cast BindingContext back to this view model type.
        BindingContext = viewModel;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Reloads on every arrival, not only the first, so the list is current whenever the page
        // is shown.
        await ((MyReceiptsViewModel)BindingContext).LoadReceipts();
    }

    // A page no longer shown (popped, or under another) tells no saved receipt; shown again, it listens again.
    protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
    {
        base.OnNavigatedFrom(args);
        ((MyReceiptsViewModel)BindingContext).UnsubscribeForMessages();
    }
}
