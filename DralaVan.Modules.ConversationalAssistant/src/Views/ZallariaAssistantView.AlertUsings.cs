using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Microsoft.Extensions.DependencyInjection;
using DralaVan.Shared.Models.ConversationalAssistant;

namespace DralaVan.Modules.ConversationalAssistant.Views
{
    public partial class ZallariaAssistantView : ContentPage
    {
    }
}
