using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Newtonsoft.Json.Linq;
using DralaVan.Modules.Chat.Helpers;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Message = DralaVan.Shared.Models.Chat.Message;

namespace DralaVan.Modules.Chat.ViewModels
{
    /// <summary>
    /// One conversation: an existing Channel's messages (as the chat client keeps them, with a
    /// date row where the day changes and a row that loads older ones), or, for Contacts with no
    /// conversation yet, a first-time page whose first message has the chat service create it.
    /// </summary>
    public partial class ConversationViewModel : ViewModelBase
    {
        const int PageSize = 20;

        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _authenticatedApimClient;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly ITwilioChatHelper _twilioChatHelper;
        private readonly ILogger _logger;

        [ObservableProperty] private string _pageHeader;
        [ObservableProperty] private ObservableCollection<SimpleChatItem> _items = new();
        [ObservableProperty] private bool _firsttimeChat;
        [ObservableProperty] private bool _isGroupChat;
        [ObservableProperty] private ContactModel _contact;
        [ObservableProperty] private string _message;
        [ObservableProperty] private string _sendImageSource = "send";
        [ObservableProperty] private string _loadingConversationsMessage;

        public Channel Channel { get; private set; }
        public List<ContactModel> Contacts { get; private set; } = new();

        public ConversationViewModel(IAppUtil appUtil, IAuthenticatedApimClient authenticatedApimClient, IChatDataHelper chatDataHelper,
            ITwilioChatHelper twilioChatHelper, ILogger logger)
        {
            _appUtil = appUtil;
            _authenticatedApimClient = authenticatedApimClient;
            _chatDataHelper = chatDataHelper;
            _twilioChatHelper = twilioChatHelper;
            _logger = logger;
            HasBackButton = true;
            LoadingConversationsMessage = TextHelper.GetText("LoadOlderMessages");

            // A message the client could not send is marked as not delivered.
            WeakReferenceMessenger.Default.Register<ChatMessageSendingError>(this, (r, m) =>
            {
                var item = Items.LastOrDefault(i => i.TemplateType == ChatTemplateType.Outgoing && i.Text == m.Value);
                if (item != null)
                    MarkNotDelivered(item);
            });
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Channel", out var channel) && channel is Channel c)
                Channel = c;
            if (query.TryGetValue("Contacts", out var contacts) && contacts is List<ContactModel> list)
                Contacts = list;
            _ = LoadAsync();
        }

        public async Task LoadAsync()
        {
            FirsttimeChat = Channel == null;
            Contact = Contacts.FirstOrDefault();
            IsGroupChat = Channel != null ? Channel.IsChannelChat || Channel.Members.Count(m => !m.IsCurrentUser) > 1 : Contacts.Count > 1;
            PageHeader = Channel != null ? Channel.ChannelDisplayName : string.Join(", ", Contacts.Select(c => c.Name));
            if (Channel == null)
                return;

            try
            {
                if (!Channel.Messages.Any())
                    _chatDataHelper.UpdateChannelMessages(Channel.Sid, await _twilioChatHelper.GetLastMessagesAsync(Channel.Sid, PageSize), false, true);
                await _twilioChatHelper.MarkAllMessagesAsReadAsync(Channel.Sid, Channel.MessagesCount);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            BuildItems();
        }

        [RelayCommand]
        private async Task LoadOlderMessages()
        {
            var first = Channel?.Messages.FirstOrDefault();
            if (first == null)
                return;
            try
            {
                _chatDataHelper.UpdateChannelMessages(Channel.Sid, await _twilioChatHelper.GetMessagesBeforeIndexAsync(Channel.Sid, PageSize, first.Index), false, true);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            BuildItems();
        }

        /// <summary>
        /// Sends the typed text. A first-time chat has the chat service create the conversation
        /// with the contacts first; the chat client sends into it.
        /// </summary>
        [RelayCommand]
        private async Task Send()
        {
            var text = Message?.Trim();
            if (string.IsNullOrEmpty(text))
                return;
            Message = string.Empty;
            var item = new SimpleChatItem { TemplateType = ChatTemplateType.Outgoing, Text = text, TimeStamp = DateTime.Now };
            Items.Add(item);

            var sent = false;
            try
            {
                var channelSid = Channel?.Sid;
                if (channelSid == null)
                {
                    var response = await _authenticatedApimClient.CreateService<IMobileChatService>()
                        .CreateChannel(new CreateChannelModel { FriendlyName = string.Empty, Members = Contacts.Select(c => c.Id).ToList() });
                    var body = response.IsSuccessStatusCode ? await response.Content.ReadAsStringAsync() : null;
                    channelSid = string.IsNullOrWhiteSpace(body) ? null : JObject.Parse(body)["channelSid"]?.ToString();
                }
                if (channelSid != null)
                    sent = await _twilioChatHelper.SendMessageAsync(text, channelSid, Channel == null);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            if (!sent)
                MarkNotDelivered(item);
        }

        /// <summary>The kabob icon: the conversation's members.</summary>
        [RelayCommand]
        private async Task HeaderAction()
        {
            if (Channel == null)
                return;
            await Shell.Current.GoToAsync("ChatMembersView", new Dictionary<string, object> { { "currentChannel", Channel } });
        }

        private void MarkNotDelivered(SimpleChatItem item)
        {
            item.SubText = TextHelper.GetText("MessageNotDelivered");
            item.ShowSubText = true;
            item.IsErrorText = true;
        }

        /// <summary>The channel's messages oldest first, a date row before each new day, the load-older row on top while older ones exist.</summary>
        private void BuildItems()
        {
            var items = new List<SimpleChatItem>();
            var messages = Channel.Messages.OrderBy(m => m.Index).ToList();
            if (messages.FirstOrDefault()?.Index > 0)
                items.Add(new SimpleChatItem { TemplateType = ChatTemplateType.LoadPrevious });
            DateTime? day = null;
            string lastSender = null;
            foreach (var message in messages)
            {
                if (day != message.TimeStamp.Date)
                {
                    day = message.TimeStamp.Date;
                    lastSender = null;
                    items.Add(new SimpleChatItem { TemplateType = ChatTemplateType.Break, DisplayDate = message.TimeStamp.ToString("d"), DisplayTime = message.TimeStamp.ToString("t") });
                }
                items.Add(ToItem(message, message.SenderIdentity != lastSender));
                lastSender = message.SenderIdentity;
            }
            Items = new ObservableCollection<SimpleChatItem>(items);
        }

        private SimpleChatItem ToItem(Message message, bool firstOfSender)
        {
            var outgoing = message.SenderIdentity == _appUtil.CurrentChatUserId;
            var member = Channel.Members.FirstOrDefault(m => m.Identity == message.SenderIdentity) ?? new Member { Identity = message.SenderIdentity };
            return new SimpleChatItem
            {
                TemplateType = outgoing ? ChatTemplateType.Outgoing : ChatTemplateType.Incoming,
                Sid = message.Sid,
                Index = message.Index,
                Text = message.Body,
                TimeStamp = message.TimeStamp,
                Author = outgoing ? null : new ContactModel { Id = member.Identity, Name = _chatDataHelper.GetUserDisplayName(member) },
                ShowImage = !outgoing && firstOfSender,
                ShowSenderName = !outgoing && firstOfSender
            };
        }
    }
}
