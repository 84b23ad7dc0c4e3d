/*
 * Custom MAUI permission declaring POST_NOTIFICATIONS as its single runtime Android permission,
 * which the base platform permission logic then checks and requests.
 */
using Microsoft.Maui.ApplicationModel;

namespace DralaVan.Droid.Implementations
{
    // PushNotificationsPermission: Any Android version
    public class PushNotificationsPermission : Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions
        {
            get
            {
                var permissions = new List<(string androidPermission, bool isRuntime)>();

                permissions.Add(("android.permission.POST_NOTIFICATIONS", true));

                return permissions.ToArray();
            }
        }
    }
}
