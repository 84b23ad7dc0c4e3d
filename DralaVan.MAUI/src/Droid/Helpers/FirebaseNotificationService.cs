/*
 * Receives Firebase messaging events and turns each data message into a local system notification
 * that opens the main activity. The body, type and arg1 are read from the message's data map. If
 * any of those keys is missing, the data is parsed as a NotificationPayload instead, and payloads
 * of Unknown type are dropped. The type is then kept only if AppConstants.NotificationTypes lists
 * it. Type and arg1 travel both as launch intent extras and on the shared StaticDataHelper
 * instance. The notification is posted through a channel on Android O and later, and through a
 * plain builder before that.
 */
using AndroidX.Core.App;
using Android.App;
using Android.Util;
using Firebase.Messaging;
using Twilio.Conversations;
using Android.Content;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using Android.OS;

namespace DralaVan.Droid.Helpers
{

    [Service(Exported = true)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FirebaseNotificationService : FirebaseMessagingService
    {
        const string TAG = "FirebaseNotificationService";

        public override void OnMessageReceived(RemoteMessage message)
        {
            string messageBody = string.Empty;
            string messageType = string.Empty;
            string arg1 = string.Empty;

            // The || short-circuits at the first missing key, and a failed TryGetValue sets its
            // out value to null. So arg1 stays empty if an earlier key was missing, but becomes
            // null if only arg1 was.
            if (!message.Data.TryGetValue("message", out messageBody!) ||
                !message.Data.TryGetValue("messagetype", out messageType!) ||
                !message.Data.TryGetValue("arg1", out arg1!))
            {
                var chatMessage = new NotificationPayload(message.Data);

                messageBody = chatMessage.Body;
                // GetType here is the payload's own method returning a NotificationPayload.Type
                // value, and its enum name becomes the message type string.
                messageType = chatMessage.GetType().ToString();
                if (chatMessage.GetType() == NotificationPayload.Type.Unknown)
                {
                    return;
                }

            }

            // The title is fixed, and only the body, type and arg1 vary per message.
            SendNotification("Zallaria", messageBody, messageType, arg1);

        }
        private void SendNotification(string title, string messageBody, string messageType, string arg1)
        {
            string channelId = "DefaultChannel";
            var notificationManager = NotificationManager.FromContext(this);

            Intent intent = new Intent(this, typeof(MAUI.MainActivity));
            // Ticks count 100 ns units, so dividing by 10000 gives milliseconds. The id also
            // serves as the pending intent request code, so each notification gets its own intent
            // instead of updating an earlier one's extras.
            var notificationId = (int)(DateTime.Now.Ticks / 10000);

            //if the type from FCM is not in the list allowed, default it to null
            messageType = AppConstants.NotificationTypes.Contains(messageType) ? messageType : null;

            // ClearTop brings back an existing MainActivity by clearing the activities above it in
            // the task.
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("MessageType", messageType);
            // The shared singleton is overwritten by every notification, so it holds only the most
            // recent type and arg1.
            StaticDataHelper.Instance.MessageType = messageType;

            intent.PutExtra("arg1", arg1);
            StaticDataHelper.Instance.arg1 = arg1;

            PendingIntent? pendingIntent = null;
            // Android 12 and later require a mutability flag. UpdateCurrent refreshes the extras
            // if a matching pending intent already exists.
            pendingIntent = PendingIntent.GetActivity(this, notificationId, intent, PendingIntentFlags.Immutable | PendingIntentFlags.UpdateCurrent);

            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                var notifyChannel = notificationManager.GetNotificationChannel(channelId);
                // The channel is created only on first use. Later calls reuse the existing one,
                // whose settings Android keeps as first created.
                if (notifyChannel == null)
                {
                    notifyChannel = new NotificationChannel(channelId, "General", NotificationImportance.High);
                    notificationManager.CreateNotificationChannel(notifyChannel);
                }

                var notificationChannelBuilder = new Notification.Builder(this, channelId)
                    .SetSmallIcon(Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop ? Resource.Drawable.push_icon : Resource.Drawable.push_icon)
                    .SetContentTitle(title)
                    .SetContentText(messageBody)
                    .SetAutoCancel(true)
                    .SetContentIntent(pendingIntent)
                    .SetStyle(new Notification.BigTextStyle().BigText(messageBody));

                notificationManager.Notify(notificationId, notificationChannelBuilder.Build());
            }
            else
            {
                // Builds without a channel id, since channels do not exist before Android O.
                var notificationBuilder = new Notification.Builder(this)
                    .SetSmallIcon(Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop ? Resource.Drawable.push_icon : Resource.Drawable.push_icon)
                    .SetContentTitle(title)
                    .SetContentText(messageBody)
                    .SetAutoCancel(true)
                    .SetContentIntent(pendingIntent)
                    .SetStyle(new Notification.BigTextStyle().BigText(messageBody));

                notificationManager.Notify(notificationId, notificationBuilder.Build());
            }
        }
    }
}
