/*
 * Declares push registration and lookups of the notification's feature.
 */
using DralaVan.Shared.Enums;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IPushNotificationsHelper
    {
        Task<bool> RegisterForPushNotifications();

        /// <summary>
        /// The AppFeature? return type lets this yield null instead of a feature.
        /// </summary>
        AppFeature? GetNotificationFeature();

        void SetMessageTag();

        string GetNotificationFeaturePageName();
    }
}
