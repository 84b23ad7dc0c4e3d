#nullable disable
namespace DralaVan.Modules.GroupPunch.Views
{
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Views/ViewPunchDetails.xaml")]
    public partial class ViewPunchDetails : global::Microsoft.Maui.Controls.ContentPage
    {
    }
}
