using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Platform;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces.Services;
using DralaVan.Shared.Models.Converters;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.Themes.Converters;
using DralaVan.Shared.Views;

namespace DralaVan.Modules.TimeOff.Views
{
    [XamlFilePath("Views/TimeOff.xaml")]
    public partial class TimeOff : ContentPage
    {
    }
}
