using DralaVan.Modules.Expense.ViewModels;
using Abstractions.Interfaces;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Expense.Views;

public partial class MyReceipts : ContentPage
{
	public MyReceipts(INavigator navigator, IExceptionLoggingService exceptionLoggingService)
	{
        InitializeComponent();
        BindingContext = new MyReceiptViewModel(navigator, exceptionLoggingService);
    }
}
