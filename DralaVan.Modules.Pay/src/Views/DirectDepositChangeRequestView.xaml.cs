/*
 * Page that loads its XAML layout, then binds it to the supplied view model.
 */
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class DirectDepositChangeRequestView : ContentPage
{
	public DirectDepositChangeRequestView(DirectDepositChangeRequestViewModel vm)
	{
        InitializeComponent();
        // XAML bindings on this page resolve against this view model.
        BindingContext = vm;
     }
}
