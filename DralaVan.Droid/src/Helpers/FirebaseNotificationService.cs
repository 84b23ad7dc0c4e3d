/*
 * Turns incoming Firebase data messages into Android notifications that open MainActivity when
 * tapped. OnMessageReceived takes the body, type and arg1 straight from the data map when all
 * three keys exist. Otherwise it parses the map as a NotificationPayload and drops payloads of
 * Unknown type. SendNotification then hands the type and arg1 to the activity both as intent
 * extras and through StaticDataHelper.Instance.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using AndroidX.Core.App;
using Firebase.Messaging;
using DralaVan.Droid;
using DralaVan.Droid.Helpers;
using Plugin.CurrentActivity;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using Twilio.Conversations;
using System.Linq;
using DralaVan.Shared.Utilities;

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

            // The checks short-circuit. If "message" is missing, the later keys are never read, so
            // arg1 keeps string.Empty. If only "arg1" is missing, the failed lookup leaves it
            // null.
            if (!message.Data.TryGetValue("message", out messageBody)
                || !message.Data.TryGetValue("messagetype", out messageType)
                || !message.Data.TryGetValue("arg1", out arg1))
            {
                var notification = new NotificationPayload(message.Data);

                messageBody = notification.Body;
                // The payload's own type value, turned into a string, stands in for the message
                // type here. SendNotification later clears it unless it appears in
                // AppConstants.NotificationTypes.
                messageType = notification.GetType().ToString();

                if (notification.GetType() == NotificationPayload.Type.Unknown)
                {
                    return;
                }
            }

            // The title is the same for every notification; only the body, type and arg1 vary.
            SendNotification("Zallaria", messageBody, messageType, arg1);
        }

        void SendNotification(string title, string messageBody, string messageType, string arg1)
        {
            string CHANNEL_ID = "DefaultChannel";
            var notificationManager = NotificationManager.FromContext(this);

            Intent intent = new Intent(this, typeof(MainActivity));
            // Ticks divided by 10000 gives milliseconds, narrowed to int. The value serves as both
            // the notification id and the PendingIntent request code, so notifications posted in
            // different milliseconds do not replace each other.
            var notificationId = (int)(DateTime.Now.Ticks / 10000);

            // Types outside the known list become null, so only listed types reach the intent
            // extra and the static helper.
            if (!AppConstants.NotificationTypes.Contains(messageType))
            {
                messageType = null;
            }

            // ClearTop reuses an existing MainActivity and removes any activities stacked above
            // it, instead of adding another copy.
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("MessageType", messageType);
            // The values are also stored in the static helper.
            StaticDataHelper.Instance.MessageType = messageType;
            intent.PutExtra("arg1", arg1);
            StaticDataHelper.Instance.arg1 = arg1;
            // Immutable is required on Android 12 and later. Each notification uses its own
            // request code, so its extras stay with it.
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, notificationId, intent, PendingIntentFlags.Immutable | PendingIntentFlags.UpdateCurrent);

            // Notification channels exist only from Android 8.0 (API 26). The channel is created
            // the first time it is missing and reused after that.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var notificationChannel = notificationManager.GetNotificationChannel(CHANNEL_ID);
                if (notificationChannel == null)
                {
                    notificationChannel = new NotificationChannel(CHANNEL_ID, "General", NotificationImportance.High);
                    notificationManager.CreateNotificationChannel(notificationChannel);
                }

                // Build a notification, setting the channel to the one you just created
                Notification.Builder builder = new Notification.Builder(this, CHANNEL_ID)
                    .SetSmallIcon((Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) ? Resource.Drawable.silhouette_notification_icon : Resource.Drawable.notification_icon)
                    .SetContentTitle(title)
                    .SetContentText(messageBody)
                    .SetAutoCancel(true)
                    .SetContentIntent(pendingIntent)
                    .SetStyle(new Notification.BigTextStyle().BigText(messageBody));

                notificationManager.Notify(notificationId, builder.Build());
            }
            else
            {
                // Before Android 8.0 the builder takes no channel id; otherwise the notification
                // is built the same way as above.
                Notification.Builder notificationBuilder = new Notification.Builder(this)
                .SetSmallIcon((Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) ? Resource.Drawable.silhouette_notification_icon : Resource.Drawable.notification_icon)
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
