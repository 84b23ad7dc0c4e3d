/*
 * Handles a conversation's message count. It stores the total, then either sets the unread count
 * directly or asks the SDK for it through an UnconsumedMessagesCountCallbackListener.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class MessagesCountCallbackListener : CallbackListener<Java.Lang.Long>
    {
        private readonly IConversation _channel;
        private readonly ILogger _logger;
        private readonly IChatDataHelper _chatDataHelper;

        public MessagesCountCallbackListener(IConversation channel, IChatDataHelper chatDataHelper, ILogger logger)
        {
            _channel = channel;
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(Com.Twilio.Util.ErrorInfo errorInfo)
        {
            _logger.ReportError($"MessagesCountCallbackListener: {_channel.Sid} {errorInfo}");
        }

        public override void OnSuccess(Java.Lang.Long result)
        {
            // Holds the message count reported by the query, narrowed to int.
            var unreadMessageCount = result.IntValue();

            _chatDataHelper.UpdateChannelMessagesCount(_channel.Sid, unreadMessageCount);

            // With no last read index, every message counts as unread; for example, a total of 5
            // sets the unread count to 5, while a total of 0 writes no unread count.
            if (_channel.LastReadMessageIndex == null && unreadMessageCount > 0)
            {
                _chatDataHelper.UpdateChannelUnreadMessagesCount(_channel.Sid, unreadMessageCount);
            }

            // Once a read index exists, the unread count is requested from the SDK instead.
            if (_channel.LastReadMessageIndex != null)
            {
                _channel.GetUnreadMessagesCount(new UnconsumedMessagesCountCallbackListener(_channel, _chatDataHelper, _logger));
            }
        }
    }
}
