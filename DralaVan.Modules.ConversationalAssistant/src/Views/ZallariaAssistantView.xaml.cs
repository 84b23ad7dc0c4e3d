using Microsoft.Maui.Controls;
using DralaVan.Modules.ConversationalAssistant.ViewModels;

namespace DralaVan.Modules.ConversationalAssistant.Views;
public partial class ZallariaAssistantView : ContentPage
{
    private sealed partial class AssistantHelper
    {
    }
}
