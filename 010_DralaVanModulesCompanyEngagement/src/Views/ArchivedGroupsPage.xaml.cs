using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ViewModels;
using Telerik.Maui.Controls;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class ArchivedGroupsPage : ContentPage
{
    ArchivedGroupsViewModel viewModel;

    public ArchivedGroupsPage()
	{
		viewModel = new ArchivedGroupsViewModel(
			App.Container.Resolve<Shared.ServiceClients.IAuthenticatedApimClient>(),
			App.Container.Resolve<Shared.Utilities.IAppUtil>(),
			App.Container.Resolve<Shared.Logging.ILogger>(),
			App.Container.Resolve<IActivityIndicator>(),
			App.Container.Resolve<IAppSettings>(),
			App.Container.Resolve<IToast>(),
			App.Container.Resolve<Shared.Helpers.IAlertsHelper>(),
			App.Container.Resolve<IAppConfiguration>()
			);

		// Set before InitializeComponent so the XAML bindings resolve against this view model as
		// soon as they are created.
		this.BindingContext = viewModel;

		InitializeComponent();
	}

    protected override async void OnAppearing()
    {
        
        base.OnAppearing();
        // Runs every time the page becomes visible, so coming back from a group feed fetches the
        // list again.
        await viewModel.LoadArchivedGroupData();
    }

}
