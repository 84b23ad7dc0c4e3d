/*
 * Page whose XAML bindings resolve against the view model passed to its constructor, and which
 * notifies that view model each time navigation lands here.
 */
using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class ManageRequestView : ContentPage
{
	private ManageRequestViewModel _vm;

	public ManageRequestView(ManageRequestViewModel vm)
	{
		this._vm = vm;
        InitializeComponent();
		BindingContext = this._vm;
    }

	protected override void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		// Runs after the base handler, on every arrival at the page, including returns from pages
		// pushed on top of it.
		_vm.OnNavigatedTo();
	}
}
