/*
 * Stores the unread count reported by the SDK for one conversation, keyed by that conversation's
 * sid. MessagesCountCallbackListener creates it when the conversation already has a last-read
 * index.
 */
using Com.Twilio.Util;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class UnconsumedMessagesCountCallbackListener : CallbackListener<Java.Lang.Long>
    {
        readonly IConversation _channel;
        readonly ILogger _logger;
        readonly IChatDataHelper _chatDataHelper;

        public UnconsumedMessagesCountCallbackListener(IConversation channel, IChatDataHelper chatDataHelper, ILogger logger)
        {
            _channel = channel;
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"UnconsumedMessagesCountCallbackListener: {_channel.Sid} {errorInfo}");
        }

        public override void OnSuccess(Java.Lang.Long result)
        {
            // The Java Long is narrowed to int before it is stored.
            _chatDataHelper.UpdateChannelUnreadMessagesCount(_channel.Sid, result.IntValue());
        }
    }
}
