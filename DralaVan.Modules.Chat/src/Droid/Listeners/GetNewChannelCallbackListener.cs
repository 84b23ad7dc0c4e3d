/*
 * Callback for fetching a conversation before sending a text to it. If the fetched conversation
 * has the expected sid and is fully synchronized, it becomes the helper's current channel and the
 * text is sent on it directly. Otherwise the text and stored sid are handed to the helper's
 * asynchronous send.
 */
using DralaVan.Modules.Chat.Droid.Implementations;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class GetNewChannelCallbackListener : CallbackListener<IConversation>
    {
        private string _channelSid;
        private string _messagetext;
        private readonly TwilioChatHelper _twilioChatHelper;
        private readonly ILogger _logger;
        public GetNewChannelCallbackListener(string channelSid, string messagetext, TwilioChatHelper twilioChatHelper, ILogger logger)
        {
            _channelSid = channelSid;
            _messagetext = messagetext;
            _twilioChatHelper = twilioChatHelper;
            _logger = logger;
        }

        public override void OnError(Com.Twilio.Util.ErrorInfo errorInfo)
        {
            _logger.ReportError($"GetNewChannelCallbackListener {errorInfo}");
        }

        public override void OnSuccess(IConversation result)
        {
            try
            {
                // The direct send path needs both the sid match and the All synchronization
                // status.
                if (result.Sid == _channelSid && result.GetSynchronizationStatus() == IConversation.SynchronizationStatus.All)
                {
                    _twilioChatHelper.CurrentChannel = result;
                    // No send listener is passed here, so this path reports no success or failure.
                    result.PrepareMessage().SetBody(_messagetext).BuildAndSend(null);
                }
                else
                {
                    _twilioChatHelper.SendMessageAsync(_messagetext, _channelSid, true);
                }
            }
            catch (System.Exception e)
            {
                // Exceptions from either path are logged and not rethrown to the SDK.
                _logger.ReportException(e);
            }
        }
    }
}
