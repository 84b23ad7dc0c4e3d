/*
 * Builds the time-off detail page, binding its comment field and scroll area to the selected
 * entries held in BulgariaContext.
 */
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Communication;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOffDetail : ContentPage
{
    public TimeOffDetail()
    {
        this.InitializeComponent();
        // Values are captured once at construction; a null selected comment yields empty text.
        this.txtComment.BindingContext = new
        {
            TimeOffComment = BulgariaContext.SelectedTimeOffComment?.Comment ?? string.Empty,
            BulgariaContext.SelectedTimeOffComment,
        };
        this.Scroll.BindingContext = BulgariaContext.SelectedTimeOff;
    }
}
