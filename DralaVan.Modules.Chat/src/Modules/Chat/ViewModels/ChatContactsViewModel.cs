using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Chat.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Chat.ViewModels
{
    /// <summary>
    /// Choosing the people of a new chat (IsNewChat), of a new channel (IsNewChannel, with its
    /// ChannelName) or of an existing channel (CurrentChannel) from the chat service's contacts.
    /// The page keeps the chosen ones as tokens; the action button goes on with them.
    /// </summary>
    public partial class ChatContactsViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _authenticatedApimClient;
        private readonly ILogger _logger;

        public event EventHandler ManageMembersDataLoaded;

        [ObservableProperty] private ObservableCollection<ContactModel> _chatContacts = new();
        [ObservableProperty] private ObservableCollection<ContactModel> _displayContacts = new();
        [ObservableProperty] private ObservableCollection<ContactModel> _selectedChatContacts = new();
        [ObservableProperty] private bool _hasChatContacts;
        [ObservableProperty] private bool _hasNoSearchResults;
        [ObservableProperty] private string _searchText;
        [ObservableProperty] private string _pageTitle;
        [ObservableProperty] private string _actionButtonText;
        [ObservableProperty] private bool _isActionButtonEditable;
        [ObservableProperty] private bool _isGroupChatMaxCountMessageVisible;
        [ObservableProperty] private bool _isChannelMaxCountMessageVisible;
        [ObservableProperty] private string _calculatedControlHeight = "30";
        [ObservableProperty] private Thickness _controlMargin = new Thickness(0, 20, 0, 0);

        public bool IsNewChat { get; set; }
        public bool IsNewChannel { get; set; }
        public string ChannelName { get; set; }
        public Channel CurrentChannel { get; set; }

        public ChatContactsViewModel(IAppUtil appUtil, IAuthenticatedApimClient authenticatedApimClient, ILogger logger)
        {
            _appUtil = appUtil;
            _authenticatedApimClient = authenticatedApimClient;
            _logger = logger;
            HasBackButton = true;
            RefreshObj = new RefreshObject { DataRefresh = true };
        }

        private IMobileChatService Service => _authenticatedApimClient.CreateService<IMobileChatService>();

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            IsNewChat = query.TryGetValue("IsNewChat", out var newChat) && newChat is true;
            IsNewChannel = query.TryGetValue("IsNewChannel", out var newChannel) && newChannel is true;
            ChannelName = query.TryGetValue("ChannelName", out var name) ? name as string : null;
            CurrentChannel = query.TryGetValue("CurrentChannel", out var channel) ? channel as Channel : null;
        }

        /// <summary>Loads the contacts (all but the signed-in user); an existing channel's members come preselected.</summary>
        public async void Initialize()
        {
            PageTitle = TextHelper.GetText(CurrentChannel != null ? "ManageMembers" : IsNewChannel ? "NewChannel" : "NewChat");
            ActionButtonText = TextHelper.GetText(CurrentChannel != null ? "Save" : IsNewChannel ? "Create" : "Next");
            try
            {
                var result = await Service.GetChatCompanyDirectory();
                var contacts = (result?.Items ?? new List<ContactModel>()).Where(c => c.Id != _appUtil.CurrentChatUserId).ToList();
                var memberIds = CurrentChannel?.Members.Select(m => m.Identity).ToList() ?? new List<string>();
                foreach (var contact in contacts)
                    contact.IsSelected = memberIds.Contains(contact.Id);

                ChatContacts = new ObservableCollection<ContactModel>(contacts);
                DisplayContacts = ChatContacts;
                SelectedChatContacts = new ObservableCollection<ContactModel>(contacts.Where(c => c.IsSelected));
                HasChatContacts = ChatContacts.Any();
                RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = !HasChatContacts, IsNoDataFound = true };
                UpdateChatLabelState();
                if (CurrentChannel != null)
                    ManageMembersDataLoaded?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                HasChatContacts = false;
                RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true, IsNoDataFound = false };
            }
        }

        /// <summary>Shows the contacts the chat service finds for the text; no text shows them all.</summary>
        public async Task SearchTextChanged(TextChangedEventArgs e)
        {
            var term = e?.NewTextValue?.Trim();
            if (string.IsNullOrEmpty(term))
            {
                DisplayContacts = ChatContacts;
                HasNoSearchResults = false;
                return;
            }
            try
            {
                var found = await Service.SearchChatContacts(term) ?? new List<ContactModel>();
                // A contact already listed keeps its instance (and so its selection).
                DisplayContacts = new ObservableCollection<ContactModel>(found.Where(c => c.Id != _appUtil.CurrentChatUserId)
                    .Select(c => ChatContacts.FirstOrDefault(k => k.Id == c.Id) ?? c));
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                DisplayContacts = new ObservableCollection<ContactModel>();
            }
            HasNoSearchResults = !DisplayContacts.Any();
        }

        public void UpdateChatLabelState()
        {
            IsActionButtonEditable = SelectedChatContacts?.Any() == true;
        }

        [RelayCommand]
        private async Task NavigateToCreateChannel()
        {
            await Shell.Current.GoToAsync("NewChannelView");
        }

        /// <summary>
        /// New channel: the chat service creates it with the chosen members. Existing channel: its
        /// members become the chosen ones. New chat: the conversation with the chosen people opens
        /// (theirs if it exists, else a first-time one that the first message creates).
        /// </summary>
        [RelayCommand]
        private async Task NavigateToActionView()
        {
            if (!IsActionButtonEditable)
                return;
            var members = SelectedChatContacts.Select(c => c.Id).ToList();
            try
            {
                if (IsNewChannel)
                {
                    var response = await Service.CreateChannel(new CreateChannelModel { FriendlyName = ChannelName, Members = members });
                    if (response.IsSuccessStatusCode)
                        await Shell.Current.GoToAsync("../..");
                    return;
                }
                if (CurrentChannel != null)
                {
                    var response = await Service.UpdateChannelMembers(new UpdateChannelMembersModel { ChannelSid = CurrentChannel.Sid, Members = members });
                    if (response.IsSuccessStatusCode)
                        await GoBack();
                    return;
                }

                var existing = _appUtil.ChatData?.Channels.FirstOrDefault(c => !c.IsChannelChat && !c.IsArchived &&
                    c.Members.Where(m => !m.IsCurrentUser).Select(m => m.Identity).OrderBy(i => i).SequenceEqual(members.OrderBy(i => i)));
                var parameters = existing != null
                    ? new Dictionary<string, object> { { "Channel", existing } }
                    : new Dictionary<string, object> { { "Contacts", SelectedChatContacts.ToList() } };
                await Shell.Current.GoToAsync("ConversationView", parameters);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
