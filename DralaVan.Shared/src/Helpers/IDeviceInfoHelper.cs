/*
 * Declares a platform lookup returning device information as one string.
 */
namespace DralaVan.Shared.Helpers
{
    public interface IDeviceInfoHelper
    {
        string GetDeviceInfo();
    }
}
