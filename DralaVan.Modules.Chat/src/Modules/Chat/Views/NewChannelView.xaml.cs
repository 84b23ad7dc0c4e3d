using DralaVan.Modules.Chat.ViewModels;

namespace DralaVan.Modules.Chat.Views;

public partial class NewChannelView : ContentPage
{
    public NewChannelView(NewChannelViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
