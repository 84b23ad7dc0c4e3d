/*
 * Declares async notification registration and a check of device-level notification permission.
 */
using System.Threading.Tasks;

namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IPushNotifications
    {
        Task<bool> RegisterForNotifications();
        bool AreDeviceLevelNotificationsAllowed();
    }
}
