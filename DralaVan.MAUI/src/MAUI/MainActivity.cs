/*
 * Hosts the app's launcher activity and its Android application class. Notification extras from
 * the launch intent or a later intent are held in StaticDataHelper and handed to IAppUtil on the
 * next OnResume, which may then broadcast a NotificationMessages message. Link intents that reach
 * the running activity are resolved through Firebase Dynamic Links off the UI thread and passed to
 * the plugin instance, which also receives permission results. MainApplication and OnCreate both
 * force light mode.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Extensions;
using Android.Media;
using Android.OS;
using Android.Runtime;
using CommunityToolkit.Mvvm.Messaging;
using Firebase.DynamicLinks;
using Java.Util;
using DralaVan.Droid.Helpers;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;

namespace DralaVan.MAUI
{
    [Activity(Theme = "@style/Maui.SplashTheme",
        Icon = "@mipmap/app_icon",
        MainLauncher = true,
        ScreenOrientation = ScreenOrientation.Portrait,
        LaunchMode = LaunchMode.SingleTop,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]

    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] { Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault },
        DataScheme = "https",
        DataHost = "links.example",
        AutoVerify = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] { Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault },
        DataScheme = "https",
        DataHost = "wallet.example",
        DataPathPrefix = "/welcome",
        AutoVerify = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] { Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault },
        DataScheme = "https",
        DataHost = "wallet-staging.example",
        DataPathPrefix = "/welcome",
        AutoVerify = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] { Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault },
        DataScheme = "dralavan")]

    public class MainActivity : MauiAppCompatActivity
    {

        /// <summary>
        /// This activity to Static variable so you can access the contexts in anywhere in your app 
        /// </summary>
        public static MainActivity context;
        // Static so the background link handler and the permission callback can reach the instance
        // created in OnCreate; both skip the plugin while it is null.
        internal static Com.Quavivo.Aar.JSWebviewInterface quavivoPluginInstance;
        private const int REQUEST_NOTIFICATIONS = 100;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set before base.OnCreate, so code reached from base.OnCreate can already read it.
            context = this;
            bool isLiveEnvironment = false;
            // The plugin is built with its environment flag set to false, and before
            // base.OnCreate, so it exists before any permission or intent callback arrives.
            quavivoPluginInstance = new Com.Quavivo.Aar.JSWebviewInterface(this, isLiveEnvironment);

            base.OnCreate(savedInstanceState);

            // A tapped notification's own values, not the last one received, are what OnResume
            // hands on.
            if (Intent.HasExtra("MessageType"))
            {
                StaticDataHelper.Instance.MessageType = Intent.GetStringExtra("MessageType");
                StaticDataHelper.Instance.arg1 = Intent.GetStringExtra("arg1");
            }

            // The fingerprint plugin gets this activity whenever it asks for the current one.
            Plugin.Fingerprint.CrossFingerprint.SetCurrentActivityResolver(() => this);

            // Forces light mode whatever the system setting is; MainApplication sets the same
            // value.
            AndroidX.AppCompat.App.AppCompatDelegate.DefaultNightMode = (int)AndroidX.AppCompat.App.AppCompatDelegate.ModeNightNo;
        }

        // With the SingleTop launch mode, an intent aimed at this activity while it is on top
        // arrives here instead of creating a new instance, so extras are captured the same way as
        // in OnCreate and the next OnResume delivers them.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (intent.HasExtra("MessageType"))
            {
                StaticDataHelper.Instance.MessageType = intent.GetStringExtra("MessageType");
                StaticDataHelper.Instance.arg1 = intent.GetStringExtra("arg1");
            }
            // Fire-and-forget: the task is discarded, so HandleNewIntent catches and logs its own
            // exceptions, and OnNewIntent returns without waiting for the link lookup.
            _ = Task.Run(async () => await HandleNewIntent(intent));
        }

        // Starts from the intent's data URI and swaps in the Firebase dynamic link when one
        // resolves with a non-null Link. Any exception during lookup or hand-off is logged and
        // ends the method, so the plugin is then not called.
        async Task HandleNewIntent(Intent intent)
        {
            try
            {
                var uri = intent.Data;
                Console.WriteLine("Maui - HandleNewIntent uri: {0}", uri.ToString());
                var firebasePdata = await FirebaseDynamicLinks.Instance.GetDynamicLink(intent);
                if (firebasePdata != null)
                {
                    var pendingDynamicLink = (PendingDynamicLinkData)firebasePdata;
                    if (pendingDynamicLink.Link != null)
                    {
                        uri = pendingDynamicLink.Link;
                        Console.WriteLine("Firebase - deep link: {0}", uri);
                    }
                }

                if (quavivoPluginInstance != null)
                {
                    quavivoPluginInstance.ProcessOnNewIntent(uri);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("HandleNewIntent Exception: {0}", ex.Message);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (OperatingSystem.IsAndroidVersionAtLeast(23))
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
            else
            {
                Microsoft.Maui.ApplicationModel.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }

            if (quavivoPluginInstance != null)
            {
                // The plugin gets a one-element array that reflects only the first result and
                // defaults to Denied: [Granted, Denied] gives [Granted], and an empty array gives
                // [Denied].
                var grantedPermission = new int[] { (int)Android.Content.PM.Permission.Denied };

                if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    grantedPermission[0] = (int)Android.Content.PM.Permission.Granted;
                }
                quavivoPluginInstance.OnRequestPermissionsResult(requestCode, permissions, grantedPermission);
            }
        }

        // Delivers a pending notification at most once. Its type and argument move into IAppUtil,
        // and the static copies are cleared so a later resume does not resend them. A
        // NotificationMessages message is sent only when the helper returns a feature.
        protected override void OnResume()
        {
            base.OnResume();

            if (StaticDataHelper.Instance.MessageType != null)
            {
                var messageType = StaticDataHelper.Instance.MessageType;
                var arg1 = StaticDataHelper.Instance.arg1;

                var appUtil = ResolveServiceHelper.GetService<IAppUtil>();
                appUtil.MessageType = messageType;
                appUtil.MessageArg1 = arg1;

                StaticDataHelper.Instance.MessageType = null;
                StaticDataHelper.Instance.arg1 = null;

                var result = ResolveServiceHelper.GetService<IPushNotificationsHelper>().GetNotificationFeature();
                if (result != null)
                    WeakReferenceMessenger.Default.Send(new NotificationMessages(result.Value));
            }
        }
    }

    /// <summary>
    /// Its constructor forces light mode at process start, and CreateMauiApp hands app building to
    /// MauiProgram.
    /// </summary>
    [Application]
    public class MainApplication : MauiApplication
    {
        public MainApplication(IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
            AndroidX.AppCompat.App.AppCompatDelegate.DefaultNightMode = (int)AndroidX.AppCompat.App.AppCompatDelegate.ModeNightNo;
        }

        protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
    }

    /// <summary>
    /// Empty subclass that makes the generated resource constants available as Resource in this
    /// namespace.
    /// </summary>
    public class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant
    {
    }

}
