/*
 * A status listener for token updates that takes the client's identity when it is built, so later
 * identity changes on the client are not reflected. Success needs no action.
 */
using Android.Runtime;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class UpdateTokenStatusListener : Java.Lang.Object, IStatusListener
    {
        readonly ILogger _logger;
        readonly IConversationsClient _client;
        readonly string _userIdentity;

        public UpdateTokenStatusListener(IConversationsClient client, ILogger logger)
        {
            _client = client;
            _userIdentity = _client.MyIdentity;
            _logger = logger;
        }

        public void OnSuccess()
        {
        }
    }
}
