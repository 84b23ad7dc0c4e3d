/*
 * Click and refresh handlers move a bound ChatViewModel between its active-chats state and agent
 * selection, each acting only when the view model's HasActiveChatsData flag has the value that
 * handler expects.
 */
using System;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Chat.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Services.Navigation;

namespace DralaVan.Modules.Chat.Views;

public partial class ChatView : ContentPage
{
    public ChatView()
    {
        InitializeComponent();
    }

    private void StartChatButtonClicked(object sender, EventArgs e)
    {
        if (BindingContext is ChatViewModel { HasActiveChatsData: true })
        {
            NavigationService.Instance.Navigate(Consts.MODULE_KEY_CHAT, Consts.CHAT_SELECT_AGENT_TAB);
        }
    }

    private void CloseAgentSelectionClicked(object sender, EventArgs e)
    {
        // Only a true flag is cleared, so further clicks do nothing.
        if (BindingContext is ChatViewModel { HasActiveChatsData: true } viewModel)
        {
            viewModel.HasActiveChatsData = false;
        }
    }

    private void OnRefresh(object sender, EventArgs e)
    {
        if (BindingContext is ChatViewModel { HasActiveChatsData: false } viewModel)
        {
            // The existing RefreshObj is kept, and a new one is created only when it is null,
            // before the flag turns true.
            viewModel.RefreshObj ??= new DralaVan.Shared.ViewModels.RefreshObject();
            viewModel.HasActiveChatsData = true;
        }
    }
}
