/*
 * MAUI page that loads its XAML layout and binds it to the view model passed to its constructor.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class PaystubsToCompare : ContentPage
{
	public PaystubsToCompare(PaystubsToCompareViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
	}
}
