/*
 * Keeps the app's chat data in step with one conversation by turning the conversations SDK's
 * per-conversation events into calls on the chat data helper. New messages are mapped to Message
 * models and pushed with refresh and load flags. The message count is then queried again through a
 * MessagesCountCallbackListener, which may go on to query the unread count. When the conversation
 * reaches full synchronization, its channel record, message count, latest message and participant
 * list are rebuilt. Participant removal and typing start and end are forwarded by conversation
 * sid, and the other events do nothing.
 */
using System;
using System.Linq;
using DralaVan.Modules.Chat.Droid.Implementations;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Utilities;
using Twilio.Conversations;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Messages;

namespace DralaVan.Droid.Listeners
{
    public class ConversationListener : Java.Lang.Object, IConversationListener
    {
        private readonly TwilioChatHelper _twilioChatHelper;
        private readonly ILogger _logger;
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly IChatDataHelper _chatDataHelper;
        /// <summary>
        /// The conversation this listener was built for; OnMessageAdded queries the message count
        /// on it rather than on the message's own conversation.
        /// </summary>
        private readonly IConversation _conversation;

        public ConversationListener(IConversation conversation,
            TwilioChatHelper twilioChatHelper,
            IAppSettings appSettings,
            IAppUtil appUtil,
            IChatDataHelper chatDataHelper,
            ILogger logger)
        {
            _twilioChatHelper = twilioChatHelper;
            _appSettings = appSettings;
            _appUtil = appUtil;
            _logger = logger;
            _chatDataHelper = chatDataHelper;
            _conversation = conversation;
        }

        public void OnMessageAdded(IMessage p0)
        {
            // A one-item collection lets the single new message go through the same range update
            // that the bulk message loaders use.
            var observableRangeCollection = new ObservableRangeCollection<Message>
            {
                new Message {
                    Sid = p0.Sid,
                    Index = (int)p0.MessageIndex,
                    SenderIdentity = p0.Participant?.Identity,
                    Body = p0.Body,
                    TimeStamp = Convert.ToDateTime(p0.DateCreated)
                }
            };
            // Refresh and loadConversation are both true here, whereas the synchronization handler
            // below loads its latest message with refresh false.
            _chatDataHelper.UpdateChannelMessages(p0.ConversationSid, observableRangeCollection, refresh: true, loadConversation: true);

            // Counting again after each new message keeps the stored total current, and through
            // the callback chain the unread count as well.
            _conversation.GetMessagesCount(new MessagesCountCallbackListener(_conversation, _chatDataHelper, _logger));
        }

        public void OnMessageDeleted(IMessage p0)
        {
        }

        public void OnMessageUpdated(IMessage p0, IMessage.UpdateReason p1)
        {
        }

        public void OnParticipantAdded(IParticipant p0)
        {
        }

        public void OnParticipantDeleted(IParticipant p0)
        {
            // The conversation sid is read through the participant, since this event carries no
            // conversation argument.
            _chatDataHelper.RemoveChannelMember(p0.Conversation.Sid, p0.Identity);
        }

        public void OnParticipantUpdated(IParticipant p0, IParticipant.UpdateReason p1)
        {
        }

        public void OnSynchronizationChanged(IConversation p0)
        {
            // Any status short of All is ignored, so the channel is only rebuilt from fully
            // synchronized data.
            if (p0.GetSynchronizationStatus().Equals(IConversation.SynchronizationStatus.All))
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
                    LastActivityTimeStamp = p0.LastMessageIndex != null ? DateTimeHelper.FromUnixTime(p0.LastMessageDate.Time) : Convert.ToDateTime(p0.DateCreated),
                    CreatedBy = _twilioChatHelper.GetCreatedBy(p0)
                });

                // The count query, and the unread query chained from it, is skipped when the
                // conversation has no last message index.
                if (p0.LastMessageIndex != null)
                {
                    p0.GetMessagesCount(new MessagesCountCallbackListener(p0, _chatDataHelper, _logger));
                }

                // Fetches only the single most recent message, with refresh false and
                // loadConversation true.
                p0.GetLastMessages(1, new MessagesCallbackListener(p0, false, _chatDataHelper, _logger, true));

                var members = new ObservableRangeCollection<Member>();


                var participants = p0.ParticipantsList.ToList();
                // The member count is stored before the member list, so it is written even when
                // there are no participants.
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

                    // Runs once per participant with the list built so far, so after the last pass
                    // the stored members hold every participant; with no participants it never
                    // runs.
                    _chatDataHelper.UpdateChannelMembers(p0.Sid, members);
                }
            }

        }

        public void OnTypingEnded(IConversation p0, IParticipant p1)
        {
            // false clears this identity's typing state for the conversation, and the started
            // handler below sets it with true.
            _chatDataHelper.UpdateUsersTyping(p0.Sid, p1.Identity, false);
        }

        public void OnTypingStarted(IConversation p0, IParticipant p1)
        {
            _chatDataHelper.UpdateUsersTyping(p0.Sid, p1.Identity, true);
        }
    }
}
