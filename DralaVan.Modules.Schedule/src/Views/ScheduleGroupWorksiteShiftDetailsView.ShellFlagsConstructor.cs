/*
 * Sets up the shift details page: the Shell tab bar is shown, the navigation bar hidden, the XAML
 * layout built, then the given view model bound.
 */
using DralaVan.Modules.Schedule.ViewModel;
using DralaVan.Shared;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleGroupWorksiteShiftDetailsView : ContentPage
{
    public ScheduleGroupWorksiteShiftDetailsView(ScheduleGroupWorksiteShiftDetailsViewModel viewModel)
	{
        Shell.SetTabBarIsVisible(this, true);
		Shell.SetNavBarIsVisible(this, false);
		InitializeComponent();
		// Bindings declared in the XAML resolve against this view model.
		BindingContext = viewModel;
	}
}
