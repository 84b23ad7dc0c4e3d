/*
 * Runs after the SDK has marked every message in a conversation as read, and tells the chat data
 * helper to reset the unread display for that conversation's sid.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class SetAllMessagesConsumedCallbackListener : CallbackListener<Java.Lang.Long>
    {
        readonly string _channelSid;
        readonly ILogger _logger;
        readonly IChatDataHelper _chatDataHelper;

        public SetAllMessagesConsumedCallbackListener(string channelSid, IChatDataHelper chatDataHelper, ILogger logger)
        {
            _channelSid = channelSid;
            _chatDataHelper = chatDataHelper;
            _logger = logger;
        }

        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"SetAllMessagesConsumedCallbackListener Set all messages consumed error: {errorInfo}");
        }

        /// <summary>
        /// The last read index returned by the SDK is not needed; the reset depends only on the
        /// stored sid.
        /// </summary>
        public override void OnSuccess(Java.Lang.Long lastConsumedMessageIndex)
        {
            _chatDataHelper.ResetUnreadMessageDisplay(_channelSid);
        }
    }
}
