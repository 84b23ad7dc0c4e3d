using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Chat.ViewModels
{
    /// <summary>
    /// Names a new channel; Next goes on to choose its members (ChatContactsView with IsNewChannel).
    /// </summary>
    public partial class NewChannelViewModel : ViewModelBase
    {
        [ObservableProperty] private string _channelName;
        [ObservableProperty] private bool _isChannelNameErrorVisible;

        public NewChannelViewModel()
        {
            HasBackButton = true;
        }

        [RelayCommand]
        private async Task Next()
        {
            IsChannelNameErrorVisible = string.IsNullOrWhiteSpace(ChannelName);
            if (IsChannelNameErrorVisible)
                return;
            await Shell.Current.GoToAsync("ChatContactsView", new Dictionary<string, object> { { "IsNewChannel", true }, { "ChannelName", ChannelName.Trim() } });
        }
    }
}
