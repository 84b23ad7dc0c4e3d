/*
 * Builds a compiled Xamarin.Forms page from its XAML markup through a constructor that takes no
 * arguments.
 */
using DralaVan.Modules.Generic.Controls.Popups;
using DralaVan.Modules.Generic.Controls.Widgets;
using DralaVan.Modules.Pay.Controllers;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Shared.API.Core.Interface;
using DralaVan.Shared.API.Core.Models;
using DralaVan.Shared.API.Core.Services;
using DralaVan.Shared.Helpers.Enums;
using DralaVan.Shared.Helpers.Extensions;
using DralaVan.Shared.Helpers.Services;
using DralaVan.Shared.Services;
using Prism.AppModel;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ComparePayStubsView : ContentPage
{
    public ComparePayStubsView()
    {
        // Creates the controls declared in the page's XAML, so any code that touches named
        // elements has to run after this call, or those fields are still null.
        InitializeComponent();
    }
}
