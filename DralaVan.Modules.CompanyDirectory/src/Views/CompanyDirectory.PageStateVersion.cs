/*
 * Code-behind that takes its view model from the service container, passes page updates and the
 * back button to it, and sends scrolling from both lists on as a ScrollDownMessage.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.Delegates;
using DralaVan.Shared.Models.NavigationParams;
using DralaVan.Shared.Services;
using DralaVan.Shared.ViewModels;
using System.Diagnostics;

namespace DralaVan.Modules.CompanyDirectory.Views;

public partial class CompanyDirectory : ContentPage
{
	public CompanyDirectory()
	{
		InitializeComponent();
		this.BindingContext = MiscellaneousHelper.GetRequiredService<DralaVan.Modules.CompanyDirectory.ViewModels.CompanyDirectoryViewModel>();
	}

    public void PageDidUpdate(PageDidUpdateArgs args)
    {
        // The update is forwarded only when the context implements IPageState; otherwise it is
        // dropped.
        if (BindingContext is IPageState pageState)
            pageState.PageDidUpdate(args);
    }

    protected override bool OnBackButtonPressed()
    {
        // This relies on the constructor's view model still being the context; any other context
        // makes the cast null and the call throws.
        return ((BindingContext as DralaVan.Modules.CompanyDirectory.ViewModels.CompanyDirectoryViewModel)!).OnBackButtonPressed();
    }

    private void ScrollDirectoryList(object sender, ItemVisibilityEventArgs e)
    {
        Debug.WriteLine("[ScrollView] " + lvCompanyDirectory.Header);
        // This runs on every item appearance, so removing before adding keeps exactly one
        // subscription per list.
        lvCompanyDirectory.Scrolled -= LvSearchResults_Scrolled;
        lvCompanyDirectory.Scrolled += LvSearchResults_Scrolled;
        lvSearchResults.Scrolled -= LvSearchResults_Scrolled;
        lvSearchResults.Scrolled += LvSearchResults_Scrolled;
    }

    private void LvSearchResults_Scrolled(object sender, ScrolledEventArgs e)
    {
        this.BindingContext.SendMessage<ScrollDownMessage>(e);
    }
}
