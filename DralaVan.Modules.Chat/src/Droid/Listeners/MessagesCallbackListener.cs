/*
 * Converts a batch of SDK messages into Message models and hands them to the chat data helper for
 * one conversation. The refresh and loadConversation flags given at construction are passed
 * through unchanged. An empty batch causes no update, and conversion failures are logged instead
 * of being thrown back to the SDK.
 */
using System;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Chat;
using Java.Util;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class MessagesCallbackListener : CallbackListener<IList>
    {
        private IConversation _channel;
        private bool _refresh;
        private bool _loadConversation;
        private readonly ILogger _logger;
        private readonly IChatDataHelper _chatDataHelper;

        /// <summary>
        /// loadConversation defaults to false; the conversation listeners in this module pass true.
        /// </summary>
        public MessagesCallbackListener(IConversation channel, bool refresh, IChatDataHelper chatDataHelper, ILogger logger, bool loadConversation = false)
        {
            _channel = channel;
            _refresh = refresh;
            _loadConversation = loadConversation;
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(Com.Twilio.Util.ErrorInfo errorInfo)
        {
            _logger.ReportError($"MessagesCallbackListener: {_channel.Sid} {errorInfo}");
        }

        public override void OnSuccess(IList result)
        {
            try
            {
                var observableRangeCollection = new ObservableRangeCollection<Message>();

                // The Java list is enumerated as IMessage items in the order the SDK returned
                // them.
                foreach (var message in result.ToEnumerable<IMessage>())
                {
                    // The message index is cast to int, and a message without a participant leaves
                    // the sender identity null.
                    observableRangeCollection.Add(new Message
                    {
                        Sid = message.Sid,
                        Index = (int)message.MessageIndex,
                        SenderIdentity = message.Participant?.Identity,
                        Body = message.Body,
                        TimeStamp = Convert.ToDateTime(message.DateCreated)
                    });
                }

                // With zero messages the helper is not called, so existing data for the channel is
                // left as it was.
                if (observableRangeCollection.Count > 0)
                {
                    _chatDataHelper.UpdateChannelMessages(_channel.Sid, observableRangeCollection, _refresh, _loadConversation);
                }
            }
            catch (System.Exception ex)
            {

                // An exception while converting any message means nothing from this batch reaches
                // the helper.
                _logger.ReportException(ex);
            }

        }
    }
}
