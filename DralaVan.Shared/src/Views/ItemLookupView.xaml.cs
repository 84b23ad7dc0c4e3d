/*
 * Binds the page to a view model from the service helper, and lets it refresh on each navigation
 * to the page unless its skip flag is set.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Shared.Views;

public partial class ItemLookupView : ContentPage
{
	private ItemLookupViewModel _vm;

	public ItemLookupView()
	{
		InitializeComponent();

		var vm = ResolveServiceHelper.GetService<ItemLookupViewModel>();
		BindingContext = vm;
		// Kept so OnNavigatedTo can reach the view model without casting BindingContext.
		_vm = vm;
	}

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            _vm.OnNavigatedTo();
        }
    }
}
