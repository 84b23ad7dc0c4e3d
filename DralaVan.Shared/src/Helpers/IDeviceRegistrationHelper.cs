/*
 * Registers a device token for a named platform and returns a string asynchronously.
 */
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IDeviceRegistrationHelper
    {
        public Task<string> RegisterDeviceForPushNotifications(string deviceToken, string platform);
    }
}
