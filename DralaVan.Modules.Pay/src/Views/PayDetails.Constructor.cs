/*
 * Runs InitializeComponent, then uses the given view model as the binding context.
 */
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class PayDetails
{
    public PayDetails(PayDetailsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
