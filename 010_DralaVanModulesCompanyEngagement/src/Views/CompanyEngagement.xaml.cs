using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Config;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CompanyEngagement : ContentPage
{
    private void uu(object sender, EventArgs e)
    {
        // A null FeedPost passes a null item; an empty list makes First() throw.
        cvFeed.ScrollTo(_vm.FeedPost?.First(), null, ScrollToPosition.Start, true);
    }
}
