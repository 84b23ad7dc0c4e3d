using Microsoft.Maui.Controls;
using DralaVan.Modules.ConversationalAssistant.ViewModels;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.ConversationalAssistant.Views;

public partial class ZallariaAssistantView : ContentPage
{
}
