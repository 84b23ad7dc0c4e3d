using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Common;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Model;
using DralaVan.Shared.Services;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Dashboard.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationView : ContentPage
    {
    }
}
