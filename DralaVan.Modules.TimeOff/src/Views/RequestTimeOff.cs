#nullable disable
namespace DralaVan.Modules.TimeOff.Views
{
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePath("Views/RequestTimeOff.xaml")]
    public partial class RequestTimeOff : global::Microsoft.Maui.Controls.ContentPage
    {
    }
}
