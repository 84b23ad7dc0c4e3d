/*
 * A MAUI page binds the given view model, asks it to reload on each arrival unless its
 * DoNotRefreshOnBackNavigation flag is set, and tracks a leave event through the view model's
 * logger.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class OneOnOneDetailsView : ContentPage
{
    /// <summary>
    /// Typed copy of the binding context, so handlers reach the view model without casting.
    /// </summary>
    private OneOnOneDetailsViewModel _vm;

    public OneOnOneDetailsView(OneOnOneDetailsViewModel vm)
    {
        InitializeComponent();

        BindingContext = vm;
        _vm = vm;
    }

    protected override void OnDisappearing()
    {
        LogEvent();
    }

    protected override void OnNavigatingFrom(NavigatingFromEventArgs args)
    {
        base.OnNavigatingFrom(args);
        LogEvent();
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // When the flag is set, the page keeps its current data and nothing reloads.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            await _vm.OnNavigatedTo();
        }
    }

    private void LogEvent()
    {
        _vm._logger.TrackEvent("Talent - User left 1-on-1 details");
    }
}
