/*
 * Page that binds to its view model, reloads the feed on navigation unless told not to, and loads
 * more posts when the last one scrolls into view.
 */
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Models.CompanyEngagement;
using System.Collections.Generic;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class GroupFeed : ContentPage
{
    GroupFeedViewModel _vm;
    public GroupFeed(GroupFeedViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // When this flag is set, the feed already loaded is kept.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            _vm.Initialize();
            _vm.OnNavigatedTo();
        }

        // Clearing the selection lets the same post be selected again.
        if (cvFeed.SelectedItem != null)
        {
            cvFeed.SelectedItem = null;
        }
    }

    private void cvFeed_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        // Paging needs an indexable list; any other source is ignored.
        if (cvFeed.ItemsSource is not IList<FeedPost> items)
        {
            return;
        }

        if (e.Item == items[items.Count - 1])
        {
            _vm?.LoadMore();
        }
    }
}
