/*
 * Turns a page of SDK messages into shared chat Message models and gives them to the chat data
 * helper for the conversation they came from. The refresh and load-conversation flags from the
 * constructor are passed through unchanged and decide how the helper applies the batch.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Chat;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    //this is the callback executed when getmessages returns on the channel
    public class MessagesCallbackListener : CallbackListener<Java.Util.IList>
    {
        /// <summary>
        /// Used only for its Sid, both in error reports and as the key of the channel to update.
        /// </summary>
        IConversation _channel;
        bool _refresh;
        bool _loadConversation;
        readonly ILogger _logger;
        readonly IChatDataHelper _chatDataHelper;

        public MessagesCallbackListener(IConversation channel, bool refresh, IChatDataHelper chatDataHelper, ILogger logger, bool loadConversation = false)
        {
            _channel = channel;
            _refresh = refresh;
            _loadConversation = loadConversation;
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"MessagesCallbackListener: {_channel.Sid} {errorInfo}");
        }

        public override void OnSuccess(Java.Util.IList result)
        {
            // Any failure while converting is logged and
            // the whole batch is dropped rather than half-applied.
            try
            {
                var messages = new ObservableRangeCollection<DralaVan.Shared.Models.Chat.Message>();
                // Each element of the Java list is enumerated as an IMessage; a value of another
                // type fails here and drops the whole batch.
                var messagesResponse = result.ToEnumerable<IMessage>();
                
                foreach (var message in messagesResponse)
                {
                    messages.Add(new DralaVan.Shared.Models.Chat.Message
                    {
                        Sid = message.Sid,
                        Index = (int)message.MessageIndex,
                        SenderIdentity = message.Participant?.Identity,
                        Body = message.MessageBody,
                        TimeStamp = Convert.ToDateTime(message.DateCreated)
                    });
                }

                _chatDataHelper.UpdateChannelMessages(_channel.Sid, messages, _refresh, _loadConversation);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
