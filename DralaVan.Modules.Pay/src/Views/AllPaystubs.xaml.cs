/*
 * Shows the paystubs page and binds its XAML to the view model passed to the constructor.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;
public partial class AllPaystubs : ContentPage
{
    public AllPaystubs(AllPaystubsViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
