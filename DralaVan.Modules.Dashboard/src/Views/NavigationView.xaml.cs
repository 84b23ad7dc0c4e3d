/*
 * Dashboard page that wires its menu templates, then on each appearance and navigation checks the
 * session first: a live session refreshes profile and menu data, and a lapsed one routes to login.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.Dashboard.ViewModels;

namespace DralaVan.Modules.Dashboard.Views;

public partial class NavigationView : ContentPage
{
	NavigationViewModel _vm;

	public NavigationView(NavigationViewModel vm)
	{
		InitializeComponent();
		// The menu's row and group header templates (MenuItemTemplate, GroupHeaderTemplate)
		cvMenuItems.ItemTemplate = new DataTemplate(() => new MenuItemTemplate().LoadDataTemplate());
		cvMenuItems.GroupHeaderTemplate = CreateGroupHeaderTemplate();
		BindingContext = vm;
		// Kept so the lifecycle overrides can call the view model without casting BindingContext.
		_vm = vm;
	}

    protected override async void OnAppearing()
	{
		base.OnAppearing();

		if (await _vm.CheckSession())
		{
			_vm.ProfilePictureData();

			_vm.BuildMenuItems();

			if (cvMenuItems.SelectedItem != null)
				cvMenuItems.SelectedItem = null;
		}
		else
		{
			_vm.SetOnLoginPage(false);
			await _vm.NavigateToLogin();
		}
	}

	protected async override void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		
		if (await _vm.CheckSession())
		{
			// When this flag is set, switcher and navigation data are not reloaded.
			if (!_vm.DoNotRefreshOnBackNavigation)
			{
				await _vm.LoadSwitcherData();
				await _vm.OnNavigatedTo();
			}
		}
		else
		{
			_vm.SetOnLoginPage(false);
			await _vm.NavigateToLogin();
		}
	}
}
