using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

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
