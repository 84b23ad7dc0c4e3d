/*
 * Handles the total message count for a conversation. It stores the count, then works out the
 * unread count. If nothing has ever been read, the unread count is the total. Otherwise the SDK is
 * asked for the unread count, which UnconsumedMessagesCountCallbackListener stores.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class MessagesCountCallbackListener : CallbackListener<Java.Lang.Long>
    {
        readonly IConversation _channel;
        readonly ILogger _logger;
        readonly IChatDataHelper _chatDataHelper;

        public MessagesCountCallbackListener(IConversation channel, IChatDataHelper chatDataHelper, ILogger logger)
        {
            _channel = channel;
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"MessagesCountCallbackListener: {_channel.Sid} {errorInfo}");
        }

        public override void OnSuccess(Java.Lang.Long result)
        {
            // The Java Long is narrowed to int.
            var messageCount = result.IntValue();
            _chatDataHelper.UpdateChannelMessagesCount(_channel.Sid, messageCount);

            // For example, 7 messages and a null last-read index give an unread count of 7. With 0
            // messages and no read index, the unread count is not updated at all.
            if (_channel.LastReadMessageIndex == null && messageCount > 0)
            {
                _chatDataHelper.UpdateChannelUnreadMessagesCount(_channel.Sid, messageCount);
            }

            if (_channel.LastReadMessageIndex != null)
            {
                _channel.GetUnreadMessagesCount(new UnconsumedMessagesCountCallbackListener(_channel, _chatDataHelper, _logger));
            }
        }
    }
}
