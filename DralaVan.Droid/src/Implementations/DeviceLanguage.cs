/*
 * Returns the current UI culture's name in lowercase, so "en-US" becomes "en-us".
 */
using DralaVan.Shared.PlatformInterfaces;
using System.Globalization;

namespace DralaVan.Droid.Implementations
{
    public class DeviceLanguage : IDeviceLanguage
    {
        public string GetDeviceLanguage()
        {
            return CultureInfo.CurrentUICulture.Name.ToLowerInvariant();
        }
    }
}
