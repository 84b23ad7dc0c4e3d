using DralaVan.Modules.Chat.ViewModels;

namespace DralaVan.Modules.Chat.Views;

public partial class ChatMembersView : ContentPage
{
    public ChatMembersView(ChatMembersViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
