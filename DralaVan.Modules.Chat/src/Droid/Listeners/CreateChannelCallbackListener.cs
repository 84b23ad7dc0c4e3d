/*
 * Logs a failure to create a conversation; on success the created conversation is returned to this
 * listener but nothing is done with it.
 */
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class CreateChannelCallbackListener : CallbackListener<IConversation>
    {
        private readonly ILogger _logger;

        public CreateChannelCallbackListener(ILogger logger)
        {
            _logger = logger;
        }

        public override void OnError(Com.Twilio.Util.ErrorInfo errorInfo)
        {
            _logger.ReportError($"CreateChannelCallbackListener {errorInfo}");
        }

        public override void OnSuccess(IConversation result)
        {
        }
    }
}
