/*
 * Builds the page layout first, and the view-model constructor reuses that setup before binding.
 */
using CommunityToolkit.Maui.Core;
using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOffDetail: ContentPage
{
	public ManageTimeOffDetail()
	{
		InitializeComponent();
		// Must follow InitializeComponent, which assigns slDetails from the XAML.
		slDetails.Children.Add(CreateRequestDetailsSection());
    }

	public ManageTimeOffDetail(ManageTimeOffDetailViewModel viewModel) : this()
	{
		BindingContext = viewModel;
	}

}
