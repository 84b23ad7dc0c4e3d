/*
 * MAUI page that loads its XAML layout and keeps the injected view model, binding to it when the
 * XAML set no context.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.GroupPunch.ViewModels;
namespace DralaVan.Modules.GroupPunch.Views;
public partial class AddGroup : ContentPage
{
    private AddGroupViewModel _vm;
    public AddGroup(AddGroupViewModel vm)
    {
        InitializeComponent();

        // A BindingContext set in XAML is kept, so vm is then stored in _vm but not bound.
        if(BindingContext == null)
        {
            BindingContext = vm;
        }
        _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
    }
}
