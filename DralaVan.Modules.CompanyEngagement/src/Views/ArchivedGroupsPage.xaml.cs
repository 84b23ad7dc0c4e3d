/*
 * Hosts the archived-groups list: builds its view model from services resolved one by one, uses it
 * as the binding context, and reloads the data each time the page is shown.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using Telerik.Maui.Controls;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class ArchivedGroupsPage : ContentPage
{
    ArchivedGroupsViewModel viewModel;

    public ArchivedGroupsPage()
	{
		viewModel = new ArchivedGroupsViewModel(
			ResolveServiceHelper.GetService<Shared.ServiceClients.IAuthenticatedApimClient>(),
			ResolveServiceHelper.GetService<Shared.Utilities.IAppUtil>(),
			ResolveServiceHelper.GetService<Shared.Logging.ILogger>(),
			ResolveServiceHelper.GetService<IActivityIndicator>(),
			ResolveServiceHelper.GetService<IAppSettings>(),
			ResolveServiceHelper.GetService<IToast>(),
			ResolveServiceHelper.GetService<Shared.Helpers.IAlertsHelper>(),
			ResolveServiceHelper.GetService<IAppConfiguration>()
			);

		// Set before InitializeComponent, so the bindings created from the XAML see the view model
		// when they are first set up.
		this.BindingContext = viewModel;

		InitializeComponent();
	}

    protected override async void OnAppearing()
    {
        
        base.OnAppearing();
        // Runs on every appearance, including when coming back from a group feed, so the list is
        // fetched again each time.
        await viewModel.LoadArchivedGroupData();
    }

}
