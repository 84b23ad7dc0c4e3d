using System.Net.NetworkInformation;
using System.Net.Sockets;
using DralaVan.Shared.Logging;

namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// The device's IP address where the Android one (IPAddressHelper.cs) is not built: the first
    /// IPv4 address of a network interface that is up, else "0.0.0.0".
    /// </summary>
    public class IPAddressHelper : IIPAddressHelper
    {
        private readonly ILogger _logger;

        public IPAddressHelper(ILogger logger)
        {
            _logger = logger;
        }

        public string GetMobileIP()
        {
            try
            {
                var address = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up)
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                    .Select(a => a.Address)
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return address?.ToString() ?? "0.0.0.0";
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return "0.0.0.0";
            }
        }
    }
}
