/*
 * Handles the result of asking the Twilio Conversations SDK for a conversation so that a pending
 * message can be sent in it. When the returned conversation matches the wanted sid and is fully
 * synchronized, it becomes the helper's current channel and the message is sent. Otherwise the
 * whole send goes back through the helper.
 */
using System.Threading.Tasks;
using DralaVan.Droid.Helpers;
using DralaVan.Shared.Logging;
using Twilio.Conversations;
using Xamarin.Forms;

namespace DralaVan.Droid.Listeners
{
    public class GetNewChannelCallbackListener : CallbackListener<IConversation>
    {
        string _channelSid;
        string _messagetext;
        readonly TwilioChatHelper _twilioChatHelper;
        readonly ILogger _logger;

        public GetNewChannelCallbackListener(string channelSid, string messagetext, TwilioChatHelper twilioChatHelper, ILogger logger)
        {
            _channelSid = channelSid;
            _messagetext = messagetext;
            _twilioChatHelper = twilioChatHelper;
            _logger = logger;
        }

        public override void OnError(ErrorInfo errorInfo)
        {
            _logger.ReportError($"GetNewChannelCallbackListener {errorInfo}");
        }

        public override void OnSuccess(IConversation result)
        {
            // Both conditions are needed: a different conversation or a partly synced one falls
            // through to the helper path below.
            if (result.Sid == _channelSid && result.SynchronizationStatus == ConversationSynchronizationStatus.All)
            {
                _twilioChatHelper.CurrentChannel = result;

                var messageOptions = IMessage.Options().WithBody(_messagetext);
                // No callback listener is passed, so this path gets no success or error
                // notification for the send.
                result.SendMessage(messageOptions, null);
            }
            else
            {
                //sometimes this listener gets invoked when current channel is yet to sync completely
                //we will retry sending the message in that case
                Task task = _twilioChatHelper.SendMessage(_messagetext, _channelSid, true);
            }
        }
    }
}
