/*
 * Builds a MAUI page from its XAML, which the attribute below compiles at build time.
 */
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.Dashboard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NavigationView : ContentPage
{
    public NavigationView()
    {
        InitializeComponent();
    }
}
