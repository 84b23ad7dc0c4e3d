/*
 * Declares POST_NOTIFICATIONS as a runtime permission, which lets the Essentials permission API
 * check and request it.
 */
using System.Collections.Generic;
using Xamarin.Essentials;

namespace DralaVan.Droid.Implementations
{
    public class PushNotificationsPermission : Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            new List<(string androidPermission, bool isRuntime)>
            {
                (global::Android.Manifest.Permission.PostNotifications, true)
            }.ToArray();
    }
}
