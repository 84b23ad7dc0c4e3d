using Android.Content;
using Firebase.Messaging;
using Object = Java.Lang.Object;

namespace DralaVan.Modules.Chat.Droid.Helpers
{
    public class FcmMessageBroadcastReceiver : BroadcastReceiver
    {
        public class FcmMessageEventArgs : EventArgs
        {
            public FcmMessageEventArgs(RemoteMessage remoteMessage)
            {
                RemoteMessage = remoteMessage;
            }

            public RemoteMessage RemoteMessage { get; }
        }

        public delegate void FcmMessageEventHandler(object sender, FcmMessageEventArgs e);

        public FcmMessageEventHandler FcmMessage;

        protected virtual void OnFcmMessage(FcmMessageEventArgs e)
        {
            // With no handler attached, the message is silently dropped.
            if (FcmMessage != null)
                FcmMessage.Invoke(this, e);
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // The sender must put the RemoteMessage under the "message" key; otherwise the cast
            // yields null and handlers still receive null.
            var remoteMessage = (RemoteMessage)intent.GetParcelableExtra("message");
            OnFcmMessage(new FcmMessageEventArgs(remoteMessage));
        }
    }
}
