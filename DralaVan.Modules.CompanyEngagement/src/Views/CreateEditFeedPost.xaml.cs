/*
 * Loads the page's XAML, then binds the page to a CreateEditFeedPostViewModel taken from
 * ResolveServiceHelper.
 */
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CreateEditFeedPost
{
	public CreateEditFeedPost()
	{
		InitializeComponent();
        BindingContext = ResolveServiceHelper.GetService<CreateEditFeedPostViewModel>();
	}

}
