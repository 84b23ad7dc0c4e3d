using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Microsoft.Extensions.DependencyInjection;
using DralaVan.PlatformServices.Logging;
using DralaVan.Shared.Models.ConversationalAssistant;
using DralaVan.Shared.Services.ConversationalAssistant;

namespace DralaVan.Modules.ConversationalAssistant.Views
{
    public partial class ZallariaAssistantView : ContentPage
    {
        public ZallariaAssistantView()
        {
            // Builds the page from its XAML; named elements stay null until this runs, so keep it
            // first.
            InitializeComponent();
        }
    }
}
