/*
 * On web, passes the page's newly allocated width to a shared helper that applies new widths to
 * ReviewList.
 */
using Microsoft.Maui.Controls;
using DralaVan.Shared.Common.Controls;
using DralaVan.Shared.Common.Statics;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Common.Models;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class CompanyEngagement : ContentPage
{

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Skips non-web platforms and non-positive widths, such as a page not yet measured.
        if (SetTabletOrWebViewNewWidths.IsOnWeb && width > 0)
        {
            SetTabletOrWebViewNewWidths.SetWebViewNewWidths(width, null, ReviewList);
        }
    }
}
