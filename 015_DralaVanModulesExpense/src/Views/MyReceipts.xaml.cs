using DralaVan.Modules.Expense.ViewModels;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Expense.Views;

public partial class MyReceipts : ContentPage
{
	public MyReceipts(MyReceiptsViewModel viewModel)
	{
        InitializeComponent();
        BindingContext = viewModel;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await ((MyReceiptsViewModel)BindingContext).LoadReceipts();
    }
}
