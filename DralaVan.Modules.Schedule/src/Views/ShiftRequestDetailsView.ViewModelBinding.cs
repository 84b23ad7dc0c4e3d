/*
 * Page that takes its view model through the constructor, binds to it, logs one screen view, and
 * notifies the view model on each navigation arrival.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.Constants;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ShiftRequestDetailsView : ContentPage
{
    public ShiftRequestDetailsView(ShiftRequestDetailsViewModel viewModel)
    {
        // Set before InitializeComponent so the XAML bindings resolve against this view model as
        // they are created.
        BindingContext = viewModel;
        InitializeComponent();
        viewModel.TrackScreen(AnalyticsConstants.ScreenNames.ShiftRequestDetails);
    }

    /// <summary>
    /// The cast below throws if BindingContext has been replaced with another type.
    /// </summary>
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        ((ShiftRequestDetailsViewModel)BindingContext).OnNavigatedTo();
    }
}
