/*
 * Binds each shared platform interface to its Android implementation in the Prism container. Every
 * binding is a singleton, so each resolve of one of these interfaces returns the same instance for
 * the container's lifetime. The activity passes this initializer to the app it loads, and services
 * become resolvable only after that load.
 */
using Prism;
using Prism.Ioc;
using DralaVan.Droid.Helpers;
using DralaVan.Droid.Implementations;
using DralaVan.Shared;
using DralaVan.Shared.PlatformInterfaces;

namespace DralaVan.Droid
{
    public class AndroidInitializer : IPlatformInitializer
    {
        /// <summary>
        /// Prism calls this once while the app object is being built. A later registration for the
        /// same interface would take the place of the one made here.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IPendoSdk, PendoSdk>();
            containerRegistry.RegisterSingleton<IActivityIndicator, ActivityIndicator>();
            containerRegistry.RegisterSingleton<IToast, Toast>();
            containerRegistry.RegisterSingleton<IAppHandler, AppHandler>();
            containerRegistry.RegisterSingleton<IDeviceLanguage, DeviceLanguage>();
            containerRegistry.RegisterSingleton<IRateThisApp, RateThisApp>();
            containerRegistry.RegisterSingleton<IStatusBar, StatusBar>();
            containerRegistry.RegisterSingleton<IPushNotifications, PushNotifications>();
            containerRegistry.RegisterSingleton<ITwilioChatHelper, TwilioChatHelper>();
            containerRegistry.RegisterSingleton<IKeyboardHelper, KeyboardHelper>();
            containerRegistry.RegisterSingleton<IWebView, WebViewHandler>();
        }
    }
}
