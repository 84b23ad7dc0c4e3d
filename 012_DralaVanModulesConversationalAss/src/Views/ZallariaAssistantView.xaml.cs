using Microsoft.Maui.Controls;
using DralaVan.Modules.ConversationalAssistant.ViewModel;

namespace DralaVan.Modules.ConversationalAssistant.Views;
public partial class ZallariaAssistantView : ContentPage
{
    private sealed partial class AssistantHelper
    {
    }
}
