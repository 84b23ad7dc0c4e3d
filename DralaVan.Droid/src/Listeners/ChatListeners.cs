/*
 * Bridges Twilio Conversations SDK callbacks into the app's shared chat state.
 * ChatClientCallbackListener receives the created client, records the current user, hands the
 * client to TwilioChatHelper and attaches a ConversationsClientListener to it. That listener
 * handles client sync, connection, token and conversation events. Once client sync completes,
 * LoadChannels attaches a ConversationListener to each of the user's conversations and pushes a
 * Channel for each into IChatDataHelper; conversations added afterwards get a listener in
 * OnConversationAdded. Per-conversation listeners forward new messages, removed participants,
 * typing state and full synchronization into IChatDataHelper, while flags on IAppUtil and
 * IAppSettings and MessagingCenter messages to "ChatListView" tell the UI how far setup has got.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Twilio.Conversations;
using DralaVan.Droid.Helpers;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Utilities;
using Xamarin.Forms;

namespace DralaVan.Droid.Listeners
{
    /// <summary>
    /// Completion callback for creating the conversations client; it is the entry point that wires
    /// the client to the rest of the listeners.
    /// </summary>
    public class ChatClientCallbackListener : CallbackListener<IConversationsClient>
    {
        private readonly TwilioChatHelper _twilioChatHelper;
        private readonly ILogger _logger;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly IChatTokenHelper _chatTokenHelper;

        public ChatClientCallbackListener(TwilioChatHelper twilioChatHelper, IAppSettings appSettings, IAppUtil appUtil, IChatDataHelper chatDataHelper, IChatTokenHelper chatTokenHelper, ILogger logger)
        {
            _twilioChatHelper = twilioChatHelper;
            _appSettings = appSettings;
            _appUtil = appUtil;
            _logger = logger;
            _chatDataHelper = chatDataHelper;
            _chatTokenHelper = chatTokenHelper;
        }

        /// <summary>
        /// Besides logging, sends "ClientNotCreated" so the chat list view can react to a client
        /// that never came up.
        /// </summary>
        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"ChatClientCallbackListener {errorInfo}");
            MessagingCenter.Send("ChatListView", "ClientNotCreated");
        }

        /// <summary>
        /// Steps run in order inside one try: if an early step throws, the exception is logged and
        /// SetChatClient and AddListener are skipped, so the client is neither stored nor listened
        /// to.
        /// </summary>
        public override void OnSuccess(IConversationsClient result)
        {
            try
            {
                _appSettings.ChatSdkRegistered = true;
                // ChatData and ChatUsers are created lazily here, so earlier data survives a
                // repeated success callback.
                _appUtil.ChatData = _appUtil.ChatData ?? new ChatDataModel();
                _appUtil.ChatData.CurrentUserIdentity = result.MyUser.Identity;

                _appUtil.ChatUsers = _appUtil.ChatUsers ?? new Dictionary<string, Member>();

                // The TryGetValue guard keeps Dictionary.Add from throwing on a duplicate key when
                // the current user is already known; an existing entry is left untouched.
                if (!_appUtil.ChatUsers.TryGetValue(result.MyUser.Identity, out _))
                {
                    _appUtil.ChatUsers.Add(result.MyUser.Identity, new Member
                    {
                        Sid = "",
                        Identity = result.MyUser.Identity,
                        Name = result.MyUser.FriendlyName,
                        IsCurrentUser = true,
                        HasAllUserDetails = true
                    });
                }

                _twilioChatHelper.SetChatClient(result);
                // Every later client event reaches the app through this listener, which receives
                // the same client and helpers.
                result.AddListener(new ConversationsClientListener(result, _twilioChatHelper, _appSettings,
                    _appUtil, _chatDataHelper, _chatTokenHelper, _logger));
            }
            catch (System.Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }

    /// <summary>
    /// Per-conversation listener that turns SDK conversation events into IChatDataHelper updates;
    /// events with empty handlers are ignored.
    /// </summary>
    public class ConversationListener : Java.Lang.Object, IConversationListener
    {
        private readonly TwilioChatHelper _twilioChatHelper;
        private readonly ILogger _logger;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly IConversation _conversation;

        public ConversationListener(IConversation conversation, TwilioChatHelper twilioChatHelper, IAppSettings appSettings, IAppUtil appUtil, IChatDataHelper chatDataHelper, ILogger logger)
        {
            _twilioChatHelper = twilioChatHelper;
            _appSettings = appSettings;
            _appUtil = appUtil;
            _logger = logger;
            _chatDataHelper = chatDataHelper;
            _conversation = conversation;
        }

        /// <summary>
        /// Wraps the single new message in a collection because UpdateChannelMessages takes a
        /// batch, then asks the SDK for a fresh message count, which arrives asynchronously through
        /// MessagesCountCallbackListener.
        /// </summary>
        public void OnMessageAdded(IMessage p0)
        {
            var messages = new ObservableRangeCollection<Message>();
            messages.Add(new Message
            {
                Sid = p0.Sid,
                Index = (int)p0.MessageIndex,
                SenderIdentity = p0.Participant?.Identity,
                Body = p0.MessageBody,
                TimeStamp = System.Convert.ToDateTime(p0.DateCreated)
            });

            _chatDataHelper.UpdateChannelMessages(p0.ConversationSid, messages, true, true);

            _conversation.GetMessagesCount(new MessagesCountCallbackListener(_conversation, _chatDataHelper, _logger));
        }

        public void OnMessageDeleted(IMessage p0)
        {
        }

        public void OnMessageUpdated(IMessage p0, MessageUpdateReason p1)
        {
        }

        public void OnParticipantAdded(IParticipant p0)
        {
        }

        public void OnParticipantDeleted(IParticipant p0)
        {
            // Removes the member by the conversation's Sid and the participant's identity.
            _chatDataHelper.RemoveChannelMember(p0.Conversation.Sid, p0.Identity);
        }

        public void OnParticipantUpdated(IParticipant p0, ParticipantUpdateReason p1)
        {
        }

        /// <summary>
        /// Acts only once the conversation is fully synchronized (status All); earlier sync stages
        /// are ignored.
        /// </summary>
        public void OnSynchronizationChanged(IConversation p0)
        {
            if (p0.SynchronizationStatus.Equals(Twilio.Conversations.ConversationSynchronizationStatus.All))
            {
                // IsChannelChat is true only when FriendlyName is non-empty, e.g. "Team" gives
                // true while null or "" gives false. LastActivityTimeStamp uses the last message
                // date when a last message index exists, otherwise the creation date.
                _chatDataHelper.AddOrUpdateChannel(new Channel
                {
                    ClientId = _twilioChatHelper.GetClientId(p0),
                    IsArchived = _twilioChatHelper.GetArchiveStatus(p0),
                    Sid = p0.Sid,
                    Name = p0.FriendlyName,
                    Type = "PRIVATE",
                    ChannelDisplayName = p0.FriendlyName,
                    IsChannelChat = !string.IsNullOrEmpty(p0.FriendlyName),
                    LastActivityTimeStamp =
                        p0.LastMessageIndex != null
                            ? DateTimeHelper.FromUnixTime(p0.LastMessageDate.Time)
                            : System.Convert.ToDateTime(p0.DateCreated),
                    CreatedBy = p0.CreatedBy
                });

                // Chat SDK does not updated Message Count on Channel Update when messages are only updated
                if (p0.LastMessageIndex != null) p0.GetMessagesCount(new MessagesCountCallbackListener(p0, _chatDataHelper, _logger));

                // Used to fulfil LastMessage on Chat List if possible
                p0.GetLastMessages(1, new MessagesCallbackListener(p0, false, _chatDataHelper, _logger, true));

                var members = new ObservableRangeCollection<Member>();

                var participants = p0.ParticipantsList.ToList();

                // The count is set from the whole participant list before members are built.
                _chatDataHelper.UpdateChannelMembersCount(p0.Sid, participants.Count());

                foreach (var participant in participants)
                {
                    const string name = "...";
                    members.Add(new Member
                    {
                        Sid = participant.Sid,
                        Identity = participant.Identity,
                        Name = name,
                        IsCurrentUser = participant.Identity == _appUtil.CurrentChatUserId
                    });

                    // Called once per participant with the list built so far, so after N
                    // participants the final call carries all N members.
                    _chatDataHelper.UpdateChannelMembers(p0.Sid, members);
                }
            }
        }

        public void OnTypingEnded(IConversation p0, IParticipant p1)
        {
            _chatDataHelper.UpdateUsersTyping(p0.Sid, p1.Identity, false);
        }

        public void OnTypingStarted(IConversation p0, IParticipant p1)
        {
            _chatDataHelper.UpdateUsersTyping(p0.Sid, p1.Identity, true);
        }
    }

    /// <summary>
    /// Client-level listener holding the client it is attached to, used for channel loading, error
    /// reports and token renewal.
    /// </summary>
    public class ConversationsClientListener : Java.Lang.Object, IConversationsClientListener
    {
        private readonly TwilioChatHelper _twilioChatHelper;
        private readonly ILogger _logger;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly IChatTokenHelper _chatTokenHelper;
        private readonly IConversationsClient _conversationsClient;

        public ConversationsClientListener(IConversationsClient conversationsClient, TwilioChatHelper twilioChatHelper, IAppSettings appSettings, IAppUtil appUtil, IChatDataHelper chatDataHelper, IChatTokenHelper chatTokenHelper, ILogger logger)
        {
            _twilioChatHelper = twilioChatHelper;
            _appSettings = appSettings;
            _appUtil = appUtil;
            _logger = logger;
            _chatTokenHelper = chatTokenHelper;
            _chatDataHelper = chatDataHelper;
            _conversationsClient = conversationsClient;
        }

        public void OnAddedToConversationNotification(string p0)
        {
        }

        /// <summary>
        /// Only the Completed status triggers loading; other sync states do nothing.
        /// </summary>
        public void OnClientSynchronization(ConversationsClientSynchronizationStatus p0)
        {
            if (p0 == ConversationsClientSynchronizationStatus.Completed)
            {
                LoadChannels();
                _appUtil.ChatSdkSyncCompleted = true;
                MessagingCenter.Send("ChatListView", "SyncCompleted");
            }
        }

        /// <summary>
        /// On Connected, marks the SDK as registered and ensures ChatData exists, mirroring the
        /// client-creation success path.
        /// </summary>
        public void OnConnectionStateChange(ConversationsClientConnectionState p0)
        {
            if (p0 == ConversationsClientConnectionState.Connected)
            {
                _appSettings.ChatSdkRegistered = true;
                _appUtil.ChatData = _appUtil.ChatData ?? new ChatDataModel();
            }
        }

        public void OnConversationAdded(IConversation p0)
        {
            // Conversations added after client sync are not covered by LoadChannels, so they get
            // their own listener here.
            if (_appUtil.ChatSdkSyncCompleted)
                p0.AddListener(new ConversationListener(p0, _twilioChatHelper, _appSettings, _appUtil,
                    _chatDataHelper, _logger));

            // Channel, message count, last message and members are built the same way as in
            // ConversationListener.OnSynchronizationChanged, but only when the added conversation
            // is already fully synchronized.
            if (p0.SynchronizationStatus.Equals(Twilio.Conversations.ConversationSynchronizationStatus.All))
            {
                _chatDataHelper.AddOrUpdateChannel(new Channel
                {
                    ClientId = _twilioChatHelper.GetClientId(p0),
                    IsArchived = _twilioChatHelper.GetArchiveStatus(p0),
                    Sid = p0.Sid,
                    Name = p0.FriendlyName,
                    Type = "PRIVATE",
                    ChannelDisplayName = p0.FriendlyName,
                    IsChannelChat = !string.IsNullOrEmpty(p0.FriendlyName),
                    LastActivityTimeStamp =
                        p0.LastMessageIndex != null
                            ? DateTimeHelper.FromUnixTime(p0.LastMessageDate.Time)
                            : System.Convert.ToDateTime(p0.DateCreated),
                    CreatedBy = p0.CreatedBy
                });

                // Chat SDK does not updated Message Count on Channel Update when messages are only updated
                if (p0.LastMessageIndex != null) p0.GetMessagesCount(new MessagesCountCallbackListener(p0, _chatDataHelper, _logger));

                // Used to fulfil LastMessage on Chat List if possible
                p0.GetLastMessages(1, new MessagesCallbackListener(p0, false, _chatDataHelper, _logger, true));

                var members = new ObservableRangeCollection<Member>();

                var participants = p0.ParticipantsList.ToList();

                _chatDataHelper.UpdateChannelMembersCount(p0.Sid, participants.Count());

                foreach (var participant in participants)
                {
                    const string name = "...";
                    members.Add(new Member
                    {
                        Sid = participant.Sid,
                        Identity = participant.Identity,
                        Name = name,
                        IsCurrentUser = participant.Identity == _appUtil.CurrentChatUserId
                    });

                    _chatDataHelper.UpdateChannelMembers(p0.Sid, members);
                }
            }
        }

        /// <summary>
        /// Both deletion handlers remove the channel by Sid.
        /// </summary>
        public void OnConversationDeleted(IConversation p0)
        {
            _chatDataHelper.RemoveChannel(p0.Sid);
        }

        public void ConversationsClientConversationDeleted(IConversation conversation)
        {
            _chatDataHelper.RemoveChannel(conversation.Sid);
        }

        public void OnConversationSynchronizationChange(IConversation p0)
        {
        }

        /// <summary>
        /// Rebuilds the channel entry, message count, last message and members on every update
        /// reason, with no synchronization-status check.
        /// </summary>
        public void OnConversationUpdated(IConversation p0, ConversationUpdateReason p1)
        {
            _chatDataHelper.AddOrUpdateChannel(new Channel
            {
                ClientId = _twilioChatHelper.GetClientId(p0),
                IsArchived = _twilioChatHelper.GetArchiveStatus(p0),
                Sid = p0.Sid,
                Name = p0.FriendlyName,
                Type = "PRIVATE",
                ChannelDisplayName = p0.FriendlyName,
                IsChannelChat = !string.IsNullOrEmpty(p0.FriendlyName),
                LastActivityTimeStamp =
                    p0.LastMessageIndex != null
                        ? DateTimeHelper.FromUnixTime(p0.LastMessageDate.Time)
                        : System.Convert.ToDateTime(p0.DateCreated),
                CreatedBy = p0.CreatedBy
            });

            // Chat SDK does not updated Message Count on Channel Update when messages are only updated
            if (p0.LastMessageIndex != null) p0.GetMessagesCount(new MessagesCountCallbackListener(p0, _chatDataHelper, _logger));

            // Used to fulfil LastMessage on Chat List if possible
            p0.GetLastMessages(1, new MessagesCallbackListener(p0, false, _chatDataHelper, _logger, true));

            var members = new ObservableRangeCollection<Member>();

            var participants = p0.ParticipantsList.ToList();

            _chatDataHelper.UpdateChannelMembersCount(p0.Sid, participants.Count());

            foreach (var participant in participants)
            {
                const string name = "...";
                members.Add(new Member
                {
                    Sid = participant.Sid,
                    Identity = participant.Identity,
                    Name = name,
                    IsCurrentUser = participant.Identity == _appUtil.CurrentChatUserId
                });

                _chatDataHelper.UpdateChannelMembers(p0.Sid, members);
            }
        }

        public void OnError(ErrorInfo p0)
        {
            // Logs the client together with the error's message, code and status.
            _logger.ReportError($"ChatClient: {_conversationsClient}, Error: {p0.Message}, code: {p0.Code}, status: {p0.Status}");
        }

        public void OnNewMessageNotification(string p0, string p1, long p2)
        {
        }

        public void OnNotificationFailed(ErrorInfo p0)
        {
        }

        public void OnNotificationSubscribed()
        {
        }

        public void OnRemovedFromConversationNotification(string p0)
        {
        }

        /// <summary>
        /// Fetches a new token for the last identity on a background task so the SDK callback
        /// returns at once; the result of applying it is reported to UpdateTokenStatusListener, and
        /// any failure in fetching or applying is only logged.
        /// </summary>
        public void OnTokenAboutToExpire()
        {
            Task.Run(async () =>
            {
                try
                {
                    var chatToken = await _chatTokenHelper.GetChatTokenWithLastIdentityUsedAsync();
                    _conversationsClient.UpdateToken(chatToken, new UpdateTokenStatusListener(_conversationsClient, _logger));
                }
                catch (System.Exception e)
                {
                    _logger.ReportException(e);
                }
            });
        }

        /// <summary>
        /// Same renewal as OnTokenAboutToExpire, run after the token has already expired.
        /// </summary>
        public void OnTokenExpired()
        {
            Task.Run(async () =>
            {
                try
                {
                    var chatToken = await _chatTokenHelper.GetChatTokenWithLastIdentityUsedAsync();
                    _conversationsClient.UpdateToken(chatToken, new UpdateTokenStatusListener(_conversationsClient, _logger));
                }
                catch (System.Exception e)
                {
                    _logger.ReportException(e);
                }
            });
        }

        public void OnUserSubscribed(IUser p0)
        {
        }

        public void OnUserUnsubscribed(IUser p0)
        {
        }

        public void OnUserUpdated(IUser p0, UserUpdateReason p1)
        {
        }

        /// <summary>
        /// Sets HasChannels and ChatSdkSyncCompleted and signals "SyncCompleted" before iterating,
        /// so the view is notified while channels are still being added one by one.
        /// </summary>
        void LoadChannels()
        {
            var channels = _conversationsClient.MyConversations.ToList();
            _appUtil.HasChannels = channels.Any();
            _appUtil.ChatSdkSyncCompleted = true;
            MessagingCenter.Send("ChatListView", "SyncCompleted");

            foreach (var channel in channels)
            {
                // Listeners are attached here for conversations present at sync time; later ones
                // are handled in OnConversationAdded.
                channel.AddListener(new ConversationListener(channel, _twilioChatHelper, _appSettings, _appUtil,
                    _chatDataHelper, _logger));

                var newChannel = new Channel
                {
                    ClientId = _twilioChatHelper.GetClientId(channel),
                    IsArchived = _twilioChatHelper.GetArchiveStatus(channel),
                    Sid = channel.Sid,
                    Name = channel.FriendlyName,
                    IsChannelChat = !string.IsNullOrEmpty(channel.FriendlyName),
                    Type = "PRIVATE",
                    ChannelDisplayName = channel.FriendlyName
                };

                // Unlike the event handlers, this path checks both values for null and reads the
                // creation date through DateCreatedAsDate; if neither branch applies,
                // LastActivityTimeStamp keeps its default, and CreatedBy is never set here.
                if (channel.LastMessageIndex != null && channel.LastMessageDate != null)
                {
                    newChannel.LastActivityTimeStamp = DateTimeHelper.FromUnixTime(channel.LastMessageDate.Time);
                }
                else if (channel.DateCreated != null)
                {
                    newChannel.LastActivityTimeStamp = DateTimeHelper.FromUnixTime(channel.DateCreatedAsDate.Time);
                }

                _chatDataHelper.AddOrUpdateChannel(newChannel);
            }
        }
    }

    /// <summary>
    /// Completion callback for creating a conversation; only failures have an effect, and they are
    /// logged.
    /// </summary>
    public class CreateChannelCallbackListener : CallbackListener<IConversation>
    {
        private readonly ILogger _logger;

        public CreateChannelCallbackListener(ILogger logger)
        {
            _logger = logger;
        }

        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"CreateChannelCallbackListener {errorInfo}");
        }

        public override void OnSuccess(IConversation result)
        {
        }
    }
}
