/*
 * Returns the device's mobile IP address as a string, synchronously.
 */
namespace DralaVan.Shared.Helpers
{
    public interface IIPAddressHelper
    {
        string GetMobileIP();
    }
}
