using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.TimeOff.Views
{
    [XamlFilePath("Views/RequestTimeOff.xaml")]
    public partial class RequestTimeOff : ContentPage
    {
    }
}
