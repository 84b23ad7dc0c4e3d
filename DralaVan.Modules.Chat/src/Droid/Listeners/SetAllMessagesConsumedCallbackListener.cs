/*
 * Final step of marking a conversation read: after the SDK sets all messages read, the unread
 * display for the stored sid is reset in the chat data helper.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Java.Lang;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class SetAllMessagesConsumedCallbackListener : CallbackListener<Long>
    {
        private readonly string _channelSid;
        private readonly ILogger _logger;
        private readonly IChatDataHelper _chatDataHelper;

        public SetAllMessagesConsumedCallbackListener(string channelSid, IChatDataHelper chatDataHelper, ILogger logger)
        {
            _channelSid = channelSid;
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(Com.Twilio.Util.ErrorInfo errorInfo)
        {
            // On failure only a log entry is written, so the unread display keeps its previous
            // value.
            _logger.ReportError($"SetAllMessagesConsumedCallbackListener Set all messages consumed error: {errorInfo}");
        }

        /// <summary>
        /// The returned last consumed index is not used; only the sid given at construction decides
        /// which display is reset.
        /// </summary>
        public override void OnSuccess(Long lastConsumedMessageIndex)
        {
            _chatDataHelper.ResetUnreadMessageDisplay(_channelSid);
        }
    }
}
