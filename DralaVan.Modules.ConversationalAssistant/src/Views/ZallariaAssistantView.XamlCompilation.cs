using System.Text.Json;
using Microsoft.Maui;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Layouts;
using DralaVan.Modules.ConversationalAssistant.Resources;
using DralaVan.Modules.ConversationalAssistant.ViewModels;
using DralaVan.Shared.Utilities;
using Application = Microsoft.Maui.Controls.Application;

namespace DralaVan.Modules.ConversationalAssistant.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ZallariaAssistantView : ContentPage
{
    /// <summary>
    /// Page shell only: the layout and its bindings come from the XAML half of this partial class,
    /// compiled ahead of time because of the XamlCompilation attribute.
    /// </summary>
}
