/*
 * Reports the result of sending a chat message: success is tracked as an analytics event, and
 * failure is logged and broadcast.
 */
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class SendMessageCallbackListener : CallbackListener<IMessage>
    {
        private readonly string _messageText;
        private readonly ILogger _logger;
        public SendMessageCallbackListener(string messageText, ILogger logger)
        {
            _messageText = messageText;
            _logger = logger;
        }

        public override void OnError(Com.Twilio.Util.ErrorInfo errorInfo)
        {
            _logger.ReportError($"GetNewChannelCallbackListener {errorInfo}");

            // The failed text travels in a ChatMessageSendingError through the weak reference
            // messenger, so any registered recipient gets it back.
            WeakReferenceMessenger.Default.Send(new ChatMessageSendingError(_messageText));
        }

        public override void OnSuccess(IMessage message)
        {
            _logger.TrackEvent("User sent Chat Message");
        }
    }
}
