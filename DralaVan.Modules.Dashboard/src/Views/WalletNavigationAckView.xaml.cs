/*
 * Page with its XAML compiled at build time, bound to the view model its constructor receives.
 */
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Dashboard.ViewModels;

namespace DralaVan.Modules.Dashboard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WalletNavigationAckView : ContentPage
{
    public WalletNavigationAckView(WalletNavigationAckViewModel vm)
    {
        InitializeComponent();
        // Bindings without their own source resolve against this view model.
        BindingContext = vm;
    }
}
