using Microsoft.Maui.Controls;
using DralaVan.Modules.ConversationalAssistant.ViewModels;
using DralaVan.Shared.ViewModels;
using DralaVan.Utils;

namespace DralaVan.Modules.ConversationalAssistant.Views;

public partial class ZallariaAssistantView : ContentPage
{
}
