/*
 * Code-behind for a compiled-XAML MAUI page that builds its controls and binds them to a resolved
 * view model.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RequestTimeOff : ContentPage
{
    public RequestTimeOff()
    {
        InitializeComponent();
        // Each new page asks Resolver for a RequestTimeOffViewModel and binds to the instance
        // returned.
        BindingContext = Resolver.Resolve<RequestTimeOffViewModel>();
    }
}
