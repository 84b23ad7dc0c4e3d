/*
 * A status listener for FCM token registration. It derives from Java.Lang.Object so it can be
 * passed to the Java SDK, and success needs no action.
 */
using Android.Runtime;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class RegisterFCMTokenStatusListener : Java.Lang.Object, IStatusListener
    {
        readonly ILogger _logger;

        public RegisterFCMTokenStatusListener(ILogger logger)
        {
            _logger = logger;
        }

        public void OnSuccess()
        {
        }
    }
}
