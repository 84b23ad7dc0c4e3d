/*
 * MAUI page bound to the injected ReviewDetailsViewModel, which it reloads whenever the page is
 * navigated to unless that view model opts out.
 */
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Reviews.ViewModels;
namespace DralaVan.Modules.Reviews.Views;

public partial class ReviewDetailsView : ContentPage
{
    private readonly ReviewDetailsViewModel _vm;

    public ReviewDetailsView(ReviewDetailsViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // The flag is checked on every navigation to this page, not only on back navigation; while
        // set, no load happens at all.
        if (!_vm.DoNotRefreshOnBackNavigation)
            await _vm.LoadAsync();
    }
}
