/*
 * Sets up a page that creates its own view model, loads the XAML layout, binds the layout to it,
 * and sets its title.
 */
using Microsoft.Extensions.DependencyInjection;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Services;
using DralaVan.Shared.ViewModels;


namespace DralaVan.Modules.Pay.Views;

public partial class ComparePayStubs : ContentPage
{
	public ComparePayStubs()
	{
		_viewModel = new ComparePayStubsViewModel();
		InitializeComponent();
		// Assigned after InitializeComponent, so the elements built from XAML already exist and
		// pick up this context.
		BindingContext = _viewModel;
		LargeTitle = "Compare Paystubs";
	}
}
