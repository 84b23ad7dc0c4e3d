/*
 * Builds the chat page by loading its markup, binding the injected view model, tinting the Shell
 * background and starting the model's initialization.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Chat.ViewModels;
using DralaVan.Shared.Constants;
using Telerik.Maui.Controls.BusyIndicator;

namespace DralaVan.Modules.Chat.Views;

public partial class ChatView : ContentPage
{
    public ChatView(ChatViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;

        Shell.SetBackgroundColor(this, ColorConstants.PrimaryColor);
        // Not awaited, so the constructor returns and the page can show before initialization
        // finishes.
        _ = viewModel.InitAsync();
    }
}
