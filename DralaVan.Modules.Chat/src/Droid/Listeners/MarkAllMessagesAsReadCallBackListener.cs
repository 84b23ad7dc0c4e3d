/*
 * First step of marking a conversation read: once the conversation is obtained, all its messages
 * are set as read. A SetAllMessagesConsumedCallbackListener then resets the unread display for
 * that sid.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class MarkAllMessagesAsReadCallBackListener : CallbackListener<IConversation>
    {
        private readonly ILogger _logger;
        private readonly IChatDataHelper _chatDataHelper;

        public MarkAllMessagesAsReadCallBackListener(IChatDataHelper chatDataHelper, ILogger logger)
        {
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(Com.Twilio.Util.ErrorInfo errorInfo)
        {
            _logger.ReportError($"MarkAllMessagesAsReadCallBackListener {errorInfo}");
        }

        public override void OnSuccess(IConversation channel)
        {
            // The sid is taken from the fetched conversation, not supplied at construction.
            channel.SetAllMessagesRead(new SetAllMessagesConsumedCallbackListener(channel.Sid, _chatDataHelper, _logger));
        }
    }
}
