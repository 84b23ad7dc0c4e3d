using Android.App;
using Android.Content;
using Java.Net;
using DralaVan.Shared.Logging;
using Context = Android.Content.Context;
using ConnectivityManager = Android.Net.ConnectivityManager;

namespace DralaVan.Shared.Helpers
{
    public class IPAddressHelper : IIPAddressHelper
    {
        private readonly ILogger _logger;
        private readonly IConnectivity _connectivity;

        public IPAddressHelper(ILogger logger, IConnectivity connectivity)
        {
            _logger = logger;
            _connectivity = connectivity;
        }
        public string GetMobileIP()
        {
            try
            {
                // Contains checks the whole profile list, so a device on Wi-Fi and cellular at
                // once takes this branch.
                if (_connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
                {
                    var wifiManager = (Android.Net.Wifi.WifiManager)Android.App.Application.Context.GetSystemService(Android.App.Application.WifiService);
                    return new System.Net.IPAddress((uint)wifiManager.ConnectionInfo.IpAddress).ToString();
                }
                else
                {
                    var connectivityManager = (ConnectivityManager)Android.App.Application.Context.GetSystemService(Context.ConnectivityService);
                    var network = connectivityManager.ActiveNetwork;
                
                    if (network != null)
                    {
                        var linkProperties = connectivityManager.GetLinkProperties(network);
                
                        if (linkProperties != null && linkProperties.LinkAddresses.Any())
                        {
                            // Whichever address Android lists first is returned, and it may be
                            // IPv6 rather than IPv4.
                            return linkProperties.LinkAddresses.FirstOrDefault()?.Address.HostAddress;
                        }
                    }
                    return "0.0.0.0";
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return "0.0.0.0";
            }
        }
    }
}
