/*
 * Watches connectivity from construction onward. When internet access is lost, it shows an alert
 * on the main thread, logs the user out and returns to the login route. IsConnected treats only
 * NetworkAccess.Internet as connected, so constrained or local-only access also triggers the
 * logout.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Logging;

namespace DralaVan.Shared.Helpers
{
    public class NetworkHelper : INetworkHelper
    {
        private readonly IConnectivity _connectivity;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IAppUtil _appUtil;

        public NetworkHelper(IConnectivity connectivity, IAlertsHelper alertsHelper, IAppUtil appUtil, ILogger logger)
        {
            _connectivity = connectivity;
            _alertsHelper = alertsHelper;
            _appUtil = appUtil;
            SubscribeConnectivityChanged();
        }

        void _connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            // Connectivity events can arrive off the UI thread, so the alert and navigation are
            // posted to the main thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // State is read again when the callback runs, so a connection restored before then
                // produces no alert.
                if (!IsConnected())
                {
                    await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
                    _appUtil.LogoutApp();
                    await Shell.Current.GoToAsync("//LoginTabBar/Login");
                }
            });
        }
 
        public async Task<bool> HasNetworkPermissions()
        {
            return await Permissions.CheckStatusAsync<Permissions.NetworkState>() == PermissionStatus.Granted;
        }

        public bool IsConnected()
        {
            return _connectivity.NetworkAccess == NetworkAccess.Internet;
        }

        /// <summary>
        /// The constructor already subscribes once; each further call adds another handler, and
        /// each handler shows its own alert on a drop.
        /// </summary>
        public void SubscribeConnectivityChanged()
        {
            _connectivity.ConnectivityChanged += _connectivity_ConnectivityChanged;
        }


        public void UnsubscribeConnectivityChanged()
        {
             _connectivity.ConnectivityChanged -= _connectivity_ConnectivityChanged;
            
        }
    }
}
