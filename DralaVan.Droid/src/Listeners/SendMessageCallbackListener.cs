/*
 * Reports the result of sending a chat message. Success is tracked as an analytics event. On
 * failure the error is logged and the text is broadcast so subscribers can react.
 */
using DralaVan.Shared.Logging;
using Twilio.Conversations;
using Xamarin.Forms;

namespace DralaVan.Droid.Listeners
{
    public class SendMessageCallbackListener : CallbackListener<IMessage>
    {
        readonly string _messageText;
        readonly ILogger _logger;

        public SendMessageCallbackListener(string messageText, ILogger logger)
        {
            _messageText = messageText;
            _logger = logger;
        }

        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"GetNewChannelCallbackListener {errorInfo}");
            // Sends a MessagingCenter message named "SendingError" with the string
            // "ConversationListView" as sender and the unsent text as argument; only subscribers
            // registered for that sender type and name receive it.
            MessagingCenter.Send("ConversationListView", "SendingError", _messageText);
        }

        public override void OnSuccess(IMessage message)
        {
            _logger.TrackEvent("User sent Chat Message");
        }
    }
}
