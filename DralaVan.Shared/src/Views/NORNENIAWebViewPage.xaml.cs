/*
 * Content page that loads its XAML layout, then uses the injected view model as binding context
 * and keeps it in _vm.
 */
using Microsoft.Maui.Controls;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using System.CodeDom.Compiler;

namespace DralaVan.Shared.Views;

public partial class NORNENIAWebViewPage : ContentPage
{
    readonly NORNENIAWebViewPageViewModel _vm;
    public NORNENIAWebViewPage(NORNENIAWebViewPageViewModel vm)
    {
        InitializeComponent();

        BindingContext = _vm = vm;
    }
}
