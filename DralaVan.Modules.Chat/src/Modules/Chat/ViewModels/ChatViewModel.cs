using System.Collections.ObjectModel;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Newtonsoft.Json;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Chat.ViewModels
{
    /// <summary>
    /// The user's conversations as the chat client keeps them in IAppUtil.ChatData (newest activity
    /// first, archived ones left out); the names of the other members come from the chat service.
    /// The header's add icon starts a new chat; a tap opens the conversation.
    /// </summary>
    public partial class ChatViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAppContext _appContext;
        private readonly IAuthenticatedApimClient _authenticatedApimClient;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly ILogger _logger;

        [ObservableProperty] private ObservableCollection<Channel> _channels = new();
        [ObservableProperty] private bool _hasActiveChatsData;
        [ObservableProperty] private bool _isRefreshing;

        public ChatViewModel(IAppUtil appUtil, IAppContext appContext, IAuthenticatedApimClient authenticatedApimClient,
            IChatDataHelper chatDataHelper, ILogger logger)
        {
            _appUtil = appUtil;
            _appContext = appContext;
            _authenticatedApimClient = authenticatedApimClient;
            _chatDataHelper = chatDataHelper;
            _logger = logger;
            RefreshObj = new RefreshObject { DataRefresh = true };

            WeakReferenceMessenger.Default.Register<ChatListViewSyncCompleted>(this, async (r, m) => await LoadChannels());
            WeakReferenceMessenger.Default.Register<ChatLoadedSuccessfully>(this, async (r, m) => await LoadChannels());
            WeakReferenceMessenger.Default.Register<ChatListviewErrorMessage>(this, (r, m) =>
            {
                HasActiveChatsData = Channels.Any();
                RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true, IsNoDataFound = false };
            });
        }

        public Task<bool> CheckSession() => _appUtil.HasValidSession();

        public Task NavigateToLogin() => _appUtil.ShowLoginPage();

        /// <summary>Reached with an expired session: sign in again.</summary>
        public Task OnNavigatedTo() => _appUtil.LogoutOnSessionExpiry();

        /// <summary>Starts the chat client once per session (its channels arrive as it syncs) and shows what is held.</summary>
        public async Task Initialize()
        {
            await _appContext.InitializeChatContext(false);
            await LoadChannels();
        }

        [RelayCommand]
        private async Task Refresh()
        {
            IsRefreshing = true;
            await LoadChannels();
            IsRefreshing = false;
        }

        /// <summary>The header's add icon: choose contacts for a new chat.</summary>
        [RelayCommand]
        private async Task ToolBarAction()
        {
            await Shell.Current.GoToAsync("ChatContactsView", new Dictionary<string, object> { { "IsNewChat", true } });
        }

        [RelayCommand]
        private async Task OpenConversation(Channel channel)
        {
            if (channel == null)
                return;
            await Shell.Current.GoToAsync("ConversationView", new Dictionary<string, object> { { "Channel", channel } });
        }

        public async Task LoadChannels()
        {
            try
            {
                var channels = (_appUtil.ChatData?.Channels ?? new ObservableRangeCollection<Channel>())
                    .Where(c => !c.IsArchived)
                    .OrderByDescending(c => c.LastActivityTimeStamp)
                    .ToList();
                await LoadMemberNames(channels);
                foreach (var channel in channels.Where(c => !c.IsChannelChat))
                    channel.ChannelDisplayName = string.Join(", ", channel.Members.Where(m => !m.IsCurrentUser).Select(_chatDataHelper.GetUserDisplayName));

                Channels = new ObservableCollection<Channel>(channels);
                HasActiveChatsData = Channels.Any();
                // Until the client's first sync the list may still fill.
                RefreshObj = new RefreshObject { DataRefresh = !HasActiveChatsData && !_appUtil.ChatSdkSyncCompleted && _appUtil.ChatSdkRegistrationInitialized, IsNoRecordsTextVisible = !HasActiveChatsData, IsNoDataFound = true };
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true, IsNoDataFound = false };
            }
        }

        /// <summary>Asks the chat service for the names of members the app knows only by identity.</summary>
        private async Task LoadMemberNames(List<Channel> channels)
        {
            _appUtil.ChatUsers ??= new Dictionary<string, Member>();
            var unknown = channels.SelectMany(c => c.Members).Where(m => !m.IsCurrentUser && m.Identity != null)
                .Select(m => m.Identity).Distinct()
                .Where(id => !_appUtil.ChatUsers.TryGetValue(id, out var known) || !known.HasAllUserDetails).ToList();
            if (!unknown.Any())
                return;

            var response = await _authenticatedApimClient.CreateService<IMobileChatService>().GetUserData(unknown);
            if (!response.StatusCode.Equals(HttpStatusCode.OK))
                return;
            var contacts = JsonConvert.DeserializeObject<List<ContactModel>>(await response.Content.ReadAsStringAsync()) ?? new List<ContactModel>();
            foreach (var contact in contacts.Where(c => c.Id != null))
                _appUtil.ChatUsers[contact.Id] = new Member { Identity = contact.Id, Name = contact.Name, HasAllUserDetails = true };
            foreach (var member in channels.SelectMany(c => c.Members).Where(m => m.Identity != null && _appUtil.ChatUsers.ContainsKey(m.Identity) && !m.IsCurrentUser))
                member.Name = _appUtil.ChatUsers[member.Identity].Name;
        }
    }
}
