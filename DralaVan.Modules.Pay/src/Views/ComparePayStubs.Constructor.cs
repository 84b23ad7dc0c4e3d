/*
 * Builds the page from its XAML, gives the accruals layout an item template built in code, then
 * binds the page to the injected view model.
 */
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Pay.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ComparePayStubs : ContentPage
{
	public ComparePayStubs(ComparePayStubsViewModel viewModel)
	{
		InitializeComponent();
		// This must follow InitializeComponent, since lvAccrualsDistribution is only created when
		// the XAML is loaded.
		BindableLayout.SetItemTemplate(lvAccrualsDistribution, CreateVarianceItemTemplate());
		BindingContext = viewModel;
	}
}
