using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// The device's address where the Android one (IPAddressHelper.cs) is not built: the first
    /// IPv4 address of a network interface that is up, else the loopback address.
    /// </summary>
    public class IPAddressHelper : IIPAddressHelper
    {
        public string GetMobileIP() =>
            NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(a))?.ToString()
            ?? System.Net.IPAddress.Loopback.ToString();
    }
}
