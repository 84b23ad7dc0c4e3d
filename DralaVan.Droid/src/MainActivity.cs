/*
 * Hosts the Forms application on Android and routes outside events into it. OnCreate sets up the
 * UI libraries, loads the app with the Android initializer and then resolves configuration to
 * register SDK keys. It also sets the default thread cultures and records notification extras from
 * the launch intent. Because the activity is single-task, later launches arrive in OnNewIntent.
 * The notification type and argument are parked in StaticDataHelper, and the intent's link is
 * resolved in the background and passed to the plugin. OnResume takes the parked values once,
 * copies them into IAppUtil, clears them and broadcasts the matching feature. Permission results
 * are passed on to Xamarin.Essentials and the plugin.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Com.Quavivo.Aar;
using FFImageLoading.Forms.Platform;
using Firebase.DynamicLinks;
using Plugin.CurrentActivity;
using Prism;
using Prism.Ioc;
using DralaVan.Droid.Implementations;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Utilities;
using Sdk.Alsato.IO;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Essentials.Implementation;
using Android.Gms.Extensions;
using OxyPlot.Xamarin.Forms.Platform.Android;

namespace DralaVan.Droid
{
    [Activity(Icon = "@mipmap/app_icon", Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, Exported = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
    Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
    DataScheme = "https",
    DataHost = "deeplinks.example", AutoVerify = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
    Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
    DataScheme = "https",
    DataHost = "lively.quavivo.com",
    DataPathPrefix = "/welcome",
    AutoVerify = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
    Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
    DataScheme = "https",
    DataHost = "livelystag.mymonow.com",
    DataPathPrefix = "/welcome",
    AutoVerify = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        // The static instance lets other code reach the live activity. It is set again after the
        // library setup in OnCreate.
        static MainActivity instance;
        public static MainActivity CurrentActivity => instance;
        // The plugin is shared with the static callers below, each of which checks it for null
        // before use.
        internal static JSWebviewInterface quavivoPluginInstance;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The tab and toolbar layouts have to be set before base.OnCreate, which is where the
            // Forms activity uses them.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            instance = this;

            bool isBeta = false;
            quavivoPluginInstance = new JSWebviewInterface(instance, isBeta);

            base.OnCreate(savedInstanceState);
            CachedImageRenderer.Init(true);
            FFImageLoading.Svg.Forms.SvgCachedImage.Init();
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            Xamarin.FormsGoogleMaps.Init(this, savedInstanceState);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            instance = this;
            PlotViewRenderer.Init();

            // The container and PrismApplicationBase.Current are filled in only by this load, so
            // every Resolve below has to follow it.
            LoadApplication(new App(new AndroidInitializer()));
            Firebase.FirebaseApp.InitializeApp(this);

            Xamarin.Forms.DependencyService.Register<IActivityIndicator, Implementations.ActivityIndicator>();
            Xamarin.Forms.DependencyService.Register<Xamarin.Essentials.Interfaces.IBrowser, BrowserImplementation>();

            //Register for android only
            var appConfiguration = PrismApplicationBase.Current.Container.Resolve<IAppConfiguration>();
            var sdkHelper = PrismApplicationBase.Current.Container.Resolve<IAppCenterSdkHelper>();
            sdkHelper.RegisterForAppCenter(appConfiguration.AppKey_Android);

            // Set up Pendo.
            Pendo.Setup(appConfiguration.PendoKey_Android);

            //Language config
            var appSettings = PrismApplicationBase.Current.Container.Resolve<IAppSettings>();
            // A language chosen by the user overrides the device's. Otherwise the device culture
            // is copied into the defaults only when none has been set. This keeps the calendar
            // renderer's UI-culture lookup from reaching its English fallback.
            if (appSettings.AppLanguageChanged)
            {
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo(appSettings.AppLanguage);
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo(appSettings.AppLanguage);
            }
            else if(System.Globalization.CultureInfo.DefaultThreadCurrentUICulture == null)
            {
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = System.Globalization.CultureInfo.CurrentUICulture;;
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CurrentCulture;;
            }

            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            Plugin.Fingerprint.CrossFingerprint.SetCurrentActivityResolver(() => CrossCurrentActivity.Current.Activity);

            var appUtil = PrismApplicationBase.Current.Container.Resolve<IAppUtil>();

            if (this.Intent.HasExtra("MessageType"))
            {
                appUtil.MessageType = this.Intent.GetStringExtra("MessageType");
                // OnResume hands on the tapped notification's values, not the last one received.
                StaticDataHelper.Instance.MessageType = appUtil.MessageType;
                StaticDataHelper.Instance.arg1 = this.Intent.GetStringExtra("arg1");
            }

            // This is checked apart from MessageType, so an argument is recorded even when the
            // intent has no type.
            if (this.Intent.HasExtra("arg1"))
            {
                appUtil.MessageArg1 = this.Intent.GetStringExtra("arg1");
            }
        }

        // With single-task launch, a tap on a notification or link while the activity exists is
        // delivered here instead of creating a new activity.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // A tapped notification's own values, not the last one received, are what OnResume
            // hands on.
            if (intent.HasExtra("MessageType"))
            {
                StaticDataHelper.Instance.MessageType = intent.GetStringExtra("MessageType");
                StaticDataHelper.Instance.arg1 = intent.GetStringExtra("arg1");
            }

            // The link is resolved off the UI thread, so OnNewIntent returns before the lookup
            // finishes and the lifecycle is not held up.
            Task.Run(async () => await HandleNewIntent(intent));
        }

        async Task HandleNewIntent(Intent intent)
        {
            try
            {
                Android.Net.Uri uri = intent.Data;

                Console.WriteLine("Xamarin - HandleNewIntent uri: {0}", uri.ToString());

                // When the intent carries a resolvable dynamic link, its target replaces the raw
                // intent URI. Otherwise the raw URI is passed on unchanged.
                var result = await FirebaseDynamicLinks.Instance
                    .GetDynamicLink(intent);

                if (result != null)
                {
                    var data = (PendingDynamicLinkData)result;
                    if (data.Link != null)
                    {
                        uri = data.Link;
                        Console.WriteLine("Firebase - deep link: {0}", uri);
                    }
                }

                if(quavivoPluginInstance != null)
                {
                    quavivoPluginInstance.ProcessOnNewIntent(uri);
                }
                uri = null; // reset the Uri
            }
            catch (Exception ex)
            {
                Console.WriteLine("HandleNewIntent Exception: {0}", ex.Message);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            if (quavivoPluginInstance != null)
            {
                // The plugin gets a one-element summary based only on the first grant result.
                // [Granted, Denied] gives [0], and an empty array gives [Denied].
                int[] results = new int[1];
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    results[0] = 0;
                }
                else
                {
                    results[0] = (int)Permission.Denied;
                }
                quavivoPluginInstance.OnRequestPermissionsResult(requestCode, permissions, results);
            }
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        // Returns true when the package manager knows the package. A not-found error means the
        // package is absent. Any other error is reported and also counts as absent.
        public bool IsAppInstalled(string packageName)
        {
            try
            {
                PackageManager.GetPackageInfo(packageName, Android.Content.PM.PackageInfoFlags.Activities);
                return true;
            }
            catch (Android.Content.PM.PackageManager.NameNotFoundException)
            {
                return false;
            }
            catch (Exception ex)
            {
                var _logger = PrismApplicationBase.Current.Container.Resolve<ILogger>();
                _logger.ReportException(ex);

                return false;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The parked values are read once and then cleared, so a later resume without a new
            // notification does nothing.
            if (StaticDataHelper.Instance.MessageType != null)
            {
                var messageType = StaticDataHelper.Instance.MessageType;
                var arg1 = StaticDataHelper.Instance.arg1;

                var appUtil = PrismApplicationBase.Current.Container.Resolve<IAppUtil>();

                appUtil.MessageType = messageType;
                appUtil.MessageArg1 = arg1;

                StaticDataHelper.Instance.MessageType = null;
                StaticDataHelper.Instance.arg1 = null;

                IPushNotificationsHelper pushNotificationsHelper = PrismApplicationBase.Current.Container.Resolve<IPushNotificationsHelper>();
                // The feature is worked out from the values just copied into IAppUtil, so those
                // assignments have to come first. If no feature matches, nothing is broadcast.
                AppFeature? page = pushNotificationsHelper.GetNotificationFeature();
                if (page != null)
                {
                    MessagingCenter.Send<string, AppFeature>("Notification", "AppResumed", (AppFeature)page);
                }
            }

        }
        protected override void OnRestart()
        {
            base.OnRestart();
        }
    }
}
