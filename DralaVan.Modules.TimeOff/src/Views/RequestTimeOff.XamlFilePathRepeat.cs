using FFImageLoading.Maui;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;

using DralaVan.Modules.TimeOff.Models;

namespace DralaVan.Modules.TimeOff.Views
{
    [XamlFilePath("Views/RequestTimeOff.xaml")]
    public partial class RequestTimeOff : ContentPage 
    {
    }
}
