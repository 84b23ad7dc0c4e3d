using CommunityToolkit.Maui.Converters;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Localization;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Common;
using DralaVan.Shared.Models.Navigation;

namespace DralaVan.Modules.TimeOff.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeOffDetailTod : ContentPage
    {
    }
}
