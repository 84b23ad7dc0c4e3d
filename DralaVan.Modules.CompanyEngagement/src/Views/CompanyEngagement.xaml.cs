using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Config;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CompanyEngagement : ContentPage
{
    private void ScrollToFirstPost(object sender, EventArgs e)
    {
        // A null FeedPost or an empty list passes a null item.
        cvFeed.ScrollTo(_vm.FeedPost?.FirstOrDefault(), null, ScrollToPosition.Start, true);
    }
}
