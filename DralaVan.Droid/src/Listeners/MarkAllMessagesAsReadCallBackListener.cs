/*
 * On receiving a conversation, marks all of its messages as read. A
 * SetAllMessagesConsumedCallbackListener is chained so the unread display for that conversation is
 * reset once the SDK confirms.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class MarkAllMessagesAsReadCallBackListener : CallbackListener<IConversation>
    {
        readonly ILogger _logger;
        readonly IChatDataHelper _chatDataHelper;

        public MarkAllMessagesAsReadCallBackListener(IChatDataHelper chatDataHelper, ILogger logger)
        {
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"MarkAllMessagesAsReadCallBackListener {errorInfo}");
        }

        public override void OnSuccess(IConversation channel)
        {
            channel.SetAllMessagesRead(new SetAllMessagesConsumedCallbackListener(channel.Sid, _chatDataHelper, _logger));
        }
    }
}
