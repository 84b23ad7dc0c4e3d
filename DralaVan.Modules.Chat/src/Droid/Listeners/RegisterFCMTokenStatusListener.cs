/*
 * Status listener for push token registration; a success call is accepted without any further
 * action.
 */
using Android.App;
using DralaVan.Shared.Logging;
using Twilio.Conversations;

namespace DralaVan.Droid.Listeners
{
    public class RegisterFCMTokenStatusListener : Java.Lang.Object, IStatusListener
    {
        private readonly ILogger _logger;
        public RegisterFCMTokenStatusListener(ILogger logger)
        {
            _logger = logger;
        }

        public void OnSuccess()
        {
        }
    }
}
