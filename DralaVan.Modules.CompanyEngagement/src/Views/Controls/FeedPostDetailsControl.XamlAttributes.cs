using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.CompanyEngagement.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePath("Views/Controls/FeedPostDetailsControl.xaml")]
    public partial class FeedPostDetailsControl : ContentView
    {
    }
}
