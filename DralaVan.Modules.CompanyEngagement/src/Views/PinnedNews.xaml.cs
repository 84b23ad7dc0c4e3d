/*
 * Page bound to its view model that enlarges the feed list when a device check passes, clears any
 * leftover selection on appearing, and refreshes on navigation unless the view model opts out.
 */
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class PinnedNews : ContentPage
{
    private PinnedNewsViewModel _vm;
    public PinnedNews(PinnedNewsViewModel vm)
    {
        BindingContext = vm;
        _vm = vm;
        InitializeComponent();
        if (DeviceHandlingHelper.CollectionViewHeightCheck())
        {
            this.cvFeed.HeightRequest = 1500;
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (this.cvFeed.SelectedItem != null)
        {
            // Resetting the selection means picking the same item again still counts as a
            // selection change.
            this.cvFeed.SelectedItem = null;
        }
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // When the flag is set, the view model is not called and keeps its current data.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            _vm.OnNavigatedTo();
        }
    }
}
