/*
 * Search page wired to its injected view model: it focuses the header search entry when shown,
 * unfocuses it when leaving, and reloads through the view model unless that model's
 * DoNotRefreshOnBackNavigation flag is set.
 */
using FFImageLoading;
using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Recognition.Extensions;
using DralaVan.Modules.Recognition.ViewModels;

namespace DralaVan.Modules.Recognition.Views;

public partial class EmployeeSearchView : ContentPage
{
    private EmployeeSearchViewModel _vm;

    public EmployeeSearchView(EmployeeSearchViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
    }

    protected override void OnNavigatingFrom(NavigatingFromEventArgs args)
    {
        base.OnNavigatingFrom(args);
        hdrSearchEntry.Unfocus();
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        hdrSearchEntry.Focus();

        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            // Focus is requested before this await, so the entry is focused while the load is
            // still running.
            await _vm.OnNavigatedTo();
        }
    }
}
