/*
 * Shows the post reaction details page: it binds the injected view model, asks it to initialize on
 * every navigation here, and asks for more data once the last reaction row appears.
 */
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class PostReactionDetailed : ContentPage
{
	private readonly PostReactionDetailedViewModel _vm;
	public PostReactionDetailed(PostReactionDetailedViewModel vm)
	{
		this.InitializeComponent();
		BindingContext = vm;
		_vm = vm;
	}
	protected override async void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		_vm.Initialize();		
	}

    private void cvReactionsByPerson_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
		var items = cvReactionsByPerson.ItemsSource as IList<ReactionResponse>;
		// Rows trigger loading only when they are the final item; a source that is not an IList of
		// ReactionResponse is ignored.
		if (items != null && e.Item == items[items.Count - 1])
		{
			_vm.LoadAdditionalData();
		}
    }
}
