/*
 * Builds the page from its markup and binds it to the supplied view model.
 */
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class WithholdingTaxDetail : ContentPage
{
    public WithholdingTaxDetail(WithholdingTaxDetailViewModel vm)
	{
		InitializeComponent();
        BindingContext = vm;
	}
}
