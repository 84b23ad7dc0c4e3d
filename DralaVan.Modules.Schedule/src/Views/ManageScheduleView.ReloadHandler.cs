/*
 * Handles the reload tap by awaiting the bound view model's LoadMoreCardsAsync, then jumping the
 * busy feature's scroll view to the top without animation.
 */
using DralaVan.Shared.Ui.Platforms.Base;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ManageScheduleView : ContentPage
{
    private async void OnReloadTapped(object sender, EventArgs e)
    {
        // With any other binding context the tap does nothing.
        if (BindingContext is ManageScheduleViewModel viewModel)
        {
            await viewModel.LoadMoreCardsAsync();

            // The scroll only runs after loading finishes.
            if (BusyFeature is not null && BusyFeature.ScrollView is not null)
            {
                await BusyFeature.ScrollView.ScrollToAsync(0, 0, false);
            }
        }
    }
}
