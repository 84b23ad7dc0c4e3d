/*
 * A MAUI page that builds its XAML layout, then binds it to the injected view model.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class DirectDepositDetailsView : ContentPage
{
    public DirectDepositDetailsView(DirectDepositDetailsViewModel viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so the controls it creates inherit this binding context.
        BindingContext = viewModel;
    }
}
