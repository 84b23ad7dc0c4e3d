/*
 * Declares a platform lookup returning a device identifier string.
 */
namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IDeviceId
    {
        string GetDeviceID();
    }
}
