/*
 * Shows a XAML page whose bindings resolve against the view model passed to its constructor.
 */
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class UpdateRequest : ContentPage
{
    public UpdateRequest(UpdateRequestViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
