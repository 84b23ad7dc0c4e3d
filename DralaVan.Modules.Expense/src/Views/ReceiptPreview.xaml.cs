/*
 * Builds a MAUI page from its XAML markup and binds it to the view model passed in.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ReceiptPreview : ContentPage
{
    public ReceiptPreview(ReceiptPreviewViewModel viewModel)
	{
        InitializeComponent();

        // Controls created by InitializeComponent inherit this context, so their XAML bindings
        // read from the view model.
        BindingContext = viewModel;
    }
}
