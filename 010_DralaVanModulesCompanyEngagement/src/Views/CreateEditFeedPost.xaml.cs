using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CreateEditFeedPost
{
	public CreateEditFeedPost()
	{
		InitializeComponent();
        // The page's XAML bindings resolve against this container-supplied view model.
        BindingContext = Container.Locator.Resolve<CreateEditFeedPostViewModel>();
	}

}
