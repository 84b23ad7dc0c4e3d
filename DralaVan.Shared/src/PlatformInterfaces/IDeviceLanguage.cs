/*
 * Declares a platform lookup returning the device language as a string.
 */
namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IDeviceLanguage
    {
        string GetDeviceLanguage();
    }
}
