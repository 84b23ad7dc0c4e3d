using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using IWebView = DralaVan.Shared.PlatformInterfaces.IWebView;

namespace DralaVan.Host
{
    // The device's side of the app's platform interfaces (on Android: ZallariaToast and
    // ZallariaActivityIndicator): what they show goes on the text screen.

    public sealed class DeviceToast : IToast
    {
        public void ShowToast(string toastMessage, bool isSuccess, bool isSingleLine = true, bool isWarning = false)
            => Phone.Current?.ShowToast((isWarning ? "warning: " : isSuccess ? "" : "error: ") + toastMessage);
    }

    public sealed class DeviceId : IDeviceId
    {
        public string GetDeviceID() => "stand-in-device-id";
    }

    public sealed class DeviceWebView : IWebView
    {
        public void LoadWebView(string url) => Launcher.Default.OpenAsync(url);
    }

    public sealed class DeviceActivityIndicator : IActivityIndicator
    {
        public void ShowActivityIndicator() => Phone.Current?.SetBusy(true);
        public void HideActivityIndicator() => Phone.Current?.SetBusy(false);

        public IDisposable UseActivityIndicator()
        {
            ShowActivityIndicator();
            return new Hider(this);
        }

        private sealed class Hider : IDisposable
        {
            private readonly DeviceActivityIndicator _indicator;
            public Hider(DeviceActivityIndicator indicator) => _indicator = indicator;
            public void Dispose() => _indicator.HideActivityIndicator();
        }
    }
}

namespace DralaVan.Host
{
    /// <summary>
    /// This machine has no push service (on Android: PushNotifications, through Firebase), so the
    /// device declines push registration and reports notifications as off.
    /// </summary>
    public sealed class DevicePushNotifications : DralaVan.Shared.PlatformInterfaces.IPushNotifications
    {
        public Task<bool> RegisterForNotifications() => Task.FromResult(false);
        public bool AreDeviceLevelNotificationsAllowed() => false;
    }
}

namespace DralaVan.Host
{
    /// <summary>
    /// The store page the app asks to be rated on (on Android: RateThisApp, an intent to the
    /// market link); here the launcher records it.
    /// </summary>
    public sealed class DeviceRateThisApp : DralaVan.Shared.PlatformInterfaces.IRateThisApp
    {
        public void ShowRateThisApp() => Launcher.Default.OpenAsync("market://details?id=com.zallaria.perform");
    }
}
