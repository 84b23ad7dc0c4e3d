/*
 * A MAUI page binds the view model passed to its constructor, drops that binding whenever the page
 * disappears, and restores it from the stored field when navigation returns to the page.
 */
using DralaVan.Modules.GroupPunch.ViewModels;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class Employees : ContentPage
{
    private readonly EmployeesViewModel _vm;

    public Employees(EmployeesViewModel vm)
    {
        InitializeComponent();

        if (BindingContext == null)
        {
            BindingContext = vm;
        }

        _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Restores the binding that OnDisappearing cleared.
        BindingContext ??= _vm;

        if (_vm.DoNotRefreshOnBackNavigation)
            return;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        BindingContext = null;
    }
}
