using DralaVan.Modules.Schedule.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Schedule.Views;

public partial class ScheduleGroupWorksiteShiftDetailsView : ContentPage
{
    readonly ScheduleGroupWorksiteShiftDetailsViewModel _viewModel;
    public ScheduleGroupWorksiteShiftDetailsView(
        ScheduleGroupWorksiteShiftDetailsViewModel viewModel)
    {
        // The map's pin template is built in code (ScheduleGroupWorksiteShiftDetailsView.PinTemplate.cs)
        // and must be in the page resources before the markup asks for it.
        Resources.Add("ScheduleRoutePinItemTemplate", CreateWorksitePinTemplate());
        InitializeComponent();
        BindingContext = viewModel;

        _viewModel = viewModel;
        // GoogleMap is the map control created by InitializeComponent, so this assignment must
        // follow that call or the view model would receive null.
        _viewModel.GoogleMap = GoogleMap;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Base handling runs first, then the view model is told on every navigation to this page.
        _viewModel.OnNavigatedTo();
    }
}
