/*
 * Drives the app's chat channel list from client-level events of the conversations SDK. When the
 * client finishes its initial synchronization, LoadChannels copies each conversation the current
 * user shares with at least one other participant into the chat data helper. It then marks sync as
 * complete and broadcasts a sync-completed message. Once that flag is set, conversations that
 * finish synchronizing are added through OnConversationAdded. Added and updated conversations
 * rebuild the channel record, members and counts and request the latest message, while deletions
 * remove the channel by sid. Expiring tokens are replaced in the background from the chat token
 * helper, and client errors are logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Com.Twilio.Util;
using DralaVan.Modules.Chat.Droid.Implementations;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Utilities;
using Twilio.Conversations;
using DralaVan.Shared.Messages;

namespace DralaVan.Droid.Listeners
{
    public class ConversationsClientListener : Java.Lang.Object, IConversationsClientListener
    {
        private readonly TwilioChatHelper _twilioChatHelper;
        private readonly ILogger _logger;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly IChatDataHelper _chatDataHelper;
        private readonly IChatTokenHelper _chatTokenHelper;
        /// <summary>
        /// The client this listener is attached to; it supplies the conversation list, appears in
        /// error logs and receives token updates.
        /// </summary>
        private readonly IConversationsClient _conversationsClient;

        public ConversationsClientListener(IConversationsClient conversationsClient,
            TwilioChatHelper twilioChatHelper,
            IAppSettings appSettings,
            IAppUtil appUtil,
            IChatDataHelper chatDataHelper,
            IChatTokenHelper chatTokenHelper,
            ILogger logger)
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

        public void OnClientSynchronization(IConversationsClient.SynchronizationStatus p0)
        {
            // Other synchronization statuses are ignored, so LoadChannels runs only when the
            // client reports Completed.
            if (p0 == IConversationsClient.SynchronizationStatus.Completed)
            {
                // Channels are written to the chat data helper before the sync-completed message
                // is sent, so recipients of that message can already read them.
                LoadChannels();
                // Also set inside LoadChannels; once it is true,
                // OnConversationSynchronizationChange starts forwarding conversations to
                // OnConversationAdded.
                _appUtil.ChatSdkSyncCompleted = true;
                WeakReferenceMessenger.Default.Send(new ChatListViewSyncCompleted("SyncCompleted"));
            }
        }

        public void OnConnectionStateChange(IConversationsClient.ConnectionState p0)
        {
            if (p0 == IConversationsClient.ConnectionState.Connected)
            {
                // On connect, the in-progress registration flag is cleared and the persisted
                // setting records that the SDK is registered.
                _appUtil.ChatSdkRegistrationInitialized = false;
                _appSettings.ChatSdkRegistered = true;
                // An existing chat data model is kept; a new one is created only when none exists
                // yet.
                _appUtil.ChatData = _appUtil.ChatData ?? new ChatDataModel();
            }
        }

        public void OnConversationAdded(IConversation p0)
        {
            // A conversation that is not yet fully synchronized is skipped here and added later
            // through OnConversationSynchronizationChange.
            if (p0.GetSynchronizationStatus().Equals(IConversation.SynchronizationStatus.All))
            {
                // The last activity time comes from the last message date when a last message
                // index exists, and otherwise from the conversation's creation date.
                _chatDataHelper.AddOrUpdateChannel(new Channel
                {
                    ClientId = _twilioChatHelper.GetClientId(p0),
                    IsArchived = _twilioChatHelper.GetArchiveStatus(p0),
                    Sid = p0.Sid,
                    Name = p0.FriendlyName,
                    Type = "PRIVATE",
                    ChannelDisplayName = p0.FriendlyName,
                    IsChannelChat = !string.IsNullOrEmpty(p0.FriendlyName),
                    LastActivityTimeStamp = p0.LastMessageIndex != null ? DateTimeHelper.FromUnixTime(p0.LastMessageDate.Time) : Convert.ToDateTime(p0.DateCreated),
                    CreatedBy = _twilioChatHelper.GetCreatedBy(p0)
                });

                // The message count, and through its callback the unread count, is requested only
                // when the conversation has a last message index.
                if (p0.LastMessageIndex != null)
                {
                    p0.GetMessagesCount(new MessagesCountCallbackListener(p0, _chatDataHelper, _logger));
                }

                // Requests only the newest message, with refresh and loadConversation both true.
                p0.GetLastMessages(1, new MessagesCallbackListener(p0, true, _chatDataHelper, _logger, true));

                var members = new ObservableRangeCollection<Member>();


                var participants = p0.ParticipantsList.ToList();
                // The member count is stored first, so it is written even for a conversation with
                // no participants.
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

                    // Called once per participant with the growing list, so only the final call
                    // stores the whole member list.
                    _chatDataHelper.UpdateChannelMembers(p0.Sid, members);
                }
            }

        }

        public void OnConversationDeleted(IConversation p0)
        {
            // Drops the channel with this sid from the chat data helper;
            // ConversationsClientConversationDeleted below does the same for a conversation passed
            // to it directly.
            _chatDataHelper.RemoveChannel(p0.Sid);
        }

        public void ConversationsClientConversationDeleted(IConversation conversation)
        {
            _chatDataHelper.RemoveChannel(conversation.Sid);
        }

        public void OnConversationSynchronizationChange(IConversation p0)
        {
            // A conversation added after the client's sync is skipped by OnConversationAdded until
            // it is fully synchronized, so it is added here once it is.
            if (_appUtil.ChatSdkSyncCompleted)
                OnConversationAdded(p0);
        }

        public void OnConversationUpdated(IConversation p0, IConversation.UpdateReason p1)
        {

            // Unlike OnConversationAdded, this runs for every update whatever the synchronization
            // status and without looking at the update reason, rebuilding the whole channel record
            // each time.
            _chatDataHelper.AddOrUpdateChannel(new Channel
            {
                ClientId = _twilioChatHelper.GetClientId(p0),
                IsArchived = _twilioChatHelper.GetArchiveStatus(p0),
                Sid = p0.Sid,
                Name = p0.FriendlyName,
                Type = "PRIVATE",
                ChannelDisplayName = p0.FriendlyName,
                IsChannelChat = !string.IsNullOrEmpty(p0.FriendlyName),
                LastActivityTimeStamp = p0.LastMessageIndex != null ? DateTimeHelper.FromUnixTime(p0.LastMessageDate.Time) : Convert.ToDateTime(p0.DateCreated),
                CreatedBy = _twilioChatHelper.GetCreatedBy(p0)
            });

            if (p0.LastMessageIndex != null)
            {
                p0.GetMessagesCount(new MessagesCountCallbackListener(p0, _chatDataHelper, _logger));
            }

            // Same single-message fetch as OnConversationAdded, with refresh and loadConversation
            // true.
            p0.GetLastMessages(1, new MessagesCallbackListener(p0, true, _chatDataHelper, _logger, true));

            var members = new ObservableRangeCollection<Member>();

            var participants = p0.ParticipantsList.ToList();
            _chatDataHelper.UpdateChannelMembersCount(p0.Sid, participants.Count());

            foreach (var participant in participants)
            {
                const string name =  "...";

                members.Add(new Member
                {
                    Sid = participant.Sid,
                    Identity = participant.Identity,
                    Name = name,
                    IsCurrentUser = participant.Identity == _appUtil.CurrentChatUserId
                });

                // As in OnConversationAdded, the member list is stored again after each
                // participant is appended.
                _chatDataHelper.UpdateChannelMembers(p0.Sid, members);
            }
        }

        public void OnError(ErrorInfo p0)
        {
            // The client object is written out with its ToString, followed by the SDK's error
            // message, code and status.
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

        public void OnTokenAboutToExpire()
        {
            // The new token is fetched on a thread-pool task, so the SDK callback returns without
            // waiting for it.
            Task.Run(async () =>
            {
                var twilioChatToken = await _chatTokenHelper.GetChatTokenWithLastIdentityUsedAsync();
                // A null or empty token leaves the client's current token in place, and nothing
                // here retries.
                if (!string.IsNullOrEmpty(twilioChatToken))
                {
                    _conversationsClient.UpdateToken(twilioChatToken, new UpdateTokenStatusListener(_conversationsClient, _logger));
                }
            });
        }

        public void OnTokenExpired()
        {
            // Handled the same way as OnTokenAboutToExpire: fetch a token for the last identity
            // used and pass it to the client.
            Task.Run(async () =>
            {
                var twilioChatToken = await _chatTokenHelper.GetChatTokenWithLastIdentityUsedAsync();
                if (!string.IsNullOrEmpty(twilioChatToken))
                {
                    _conversationsClient.UpdateToken(twilioChatToken, new UpdateTokenStatusListener(_conversationsClient, _logger));
                }
            });
        }

        public void OnUserSubscribed(IUser p0)
        {
        }

        public void OnUserUnsubscribed(IUser p0)
        {
        }

        public void OnUserUpdated(IUser p0, IUser.UpdateReason p1)
        {
        }

        private void LoadChannels()
        {
            var allChannels = new List<IConversation>();
            // A snapshot of the client's conversations; changes after this point reach the other
            // event methods.
            var conversations = _conversationsClient.MyConversations.ToList();

            // Set before any channel is processed, matching the flag that OnClientSynchronization
            // sets.
            _appUtil.ChatSdkSyncCompleted = true;
            // A first value that stays false when the client has no conversations; otherwise it is
            // replaced below by the result of the user filter.
            _appUtil.HasChannels = conversations.Any();

            if (conversations.Any())
            {
                //Add User conversations only
                foreach (var conversation in conversations.Where(c => c.ParticipantsList.Count >= 2).ToList())
                {
                    // Keeps a conversation only when it has at least two participants and one of
                    // them is the current chat user; for example, a three-person conversation
                    // without the current user is left out.
                    if (conversation.ParticipantsList is { } && conversation.ParticipantsList.Any() && conversation.ParticipantsList.FirstOrDefault(p => p.Identity == _appUtil.CurrentChatUserId) is not null)
                    {
                        allChannels.Add(conversation);
                    }
                }

                // HasChannels ends up true only if at least one conversation passed the filter.
                _appUtil.HasChannels = allChannels.Any();

                foreach (var channel in allChannels)
                {
                    // Channels built here get no message count, unread count or last message; only
                    // the event handlers request those.
                    var channelObject = new Channel
                    {
                        ClientId = _twilioChatHelper.GetClientId(channel),
                        IsArchived = _twilioChatHelper.GetArchiveStatus(channel),
                        Sid = channel.Sid,
                        Name = channel.FriendlyName,
                        IsChannelChat = !string.IsNullOrEmpty(channel.FriendlyName),
                        Type = "PRIVATE",
                        ChannelDisplayName = channel.FriendlyName,
                        CreatedBy = _twilioChatHelper.GetCreatedBy(channel)
                    };

                    // Prefers the last message date, then the creation date; when both are missing
                    // the timestamp keeps its default value.
                    if (channel.LastMessageIndex != null && channel.LastMessageDate != null)
                    {
                        channelObject.LastActivityTimeStamp = DateTimeHelper.FromUnixTime(channel.LastMessageDate.Time);
                    }
                    else if (channel.DateCreated is not null)
                    {
                        channelObject.LastActivityTimeStamp = DateTimeHelper.FromUnixTime(channel.DateCreatedAsDate.Time);
                    }


                    _chatDataHelper.AddOrUpdateChannel(channelObject);
                    
                    var members = new ObservableRangeCollection<Member>();

                    var participants = channel.ParticipantsList.ToList();
                    _chatDataHelper.UpdateChannelMembersCount(channel.Sid, participants.Count());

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

                        // Like the event handlers, this stores the list after each participant is
                        // added, so only the final call holds every member.
                        _chatDataHelper.UpdateChannelMembers(channel.Sid, members);
                    }
                }
            }
        }
    }
}
