using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.ConversationalAssistant.Views
{
    [XamlFilePath("Views/ZallariaAssistantView.xaml")]
    public partial class ZallariaAssistantView : ContentPage
    {
    }
}
