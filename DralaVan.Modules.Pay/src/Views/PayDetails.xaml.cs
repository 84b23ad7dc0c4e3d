/*
 * Code-behind for a .NET MAUI page whose only logic is loading the layout declared in its paired
 * XAML markup.
 */
using DralaVan.Shared.Services;
using DralaVan.Shared.Services.Analytics;
using DralaVan.Shared.Views;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Models.Digital;
using DralaVan.Shared.Models.Digital.Enums;
using DralaVan.Shared.Models.ExceptionManagement;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.Pay.Views;

public partial class PayDetails : ContentPage
{
    public PayDetails()
    {
        // InitializeComponent is generated from the XAML and builds the page's elements, so it
        // must run before any code uses a named element.
        InitializeComponent();
    }
}
