/*
 * Registers the device for push notifications. The post-notifications permission is checked, and
 * requested at most once after a denial. The system-level notification setting must also be on. A
 * device token is then taken from the Twilio chat helper when one is stored, or otherwise fetched
 * from Firebase Messaging and saved back through that helper. The token goes to the device
 * registration helper with the "gcm" type. Outcomes are recorded on IAppSettings in
 * DeviceNotificationsEnabled and HasPromptedForPushNotificationPermission.
 */
using Firebase.Messaging;
using AndroidX.Core.App;
using DralaVan.Shared.PlatformInterfaces;
using Android.Gms.Extensions;
using Microsoft.Maui.ApplicationModel;
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Helpers;

namespace DralaVan.Droid.Implementations
{
    public class PushNotifications : IPushNotifications
    {
        private readonly IAppSettings _appSettings;
        private readonly ILogger _logger;
        private readonly IDeviceRegistrationHelper _deviceRegistrationHelper;
        private readonly ITwilioChatHelper _twilioChatHelper;
        
        public PushNotifications(IAppSettings appSettings, IDeviceRegistrationHelper deviceRegistrationHelper, ITwilioChatHelper twilioChatHelper, ILogger logger)
        {
            _appSettings = appSettings;
            _logger = logger;
            _deviceRegistrationHelper = deviceRegistrationHelper;
            _twilioChatHelper = twilioChatHelper;
        }



        public async Task<bool> RegisterForNotifications()
        {
            try
            {
                // The && short-circuits, so the system setting is read only after permission is
                // granted, and the permission check may show a prompt.
                if (await CheckNotificationPermissions() && AreDeviceLevelNotificationsAllowed())
                {
                    var deviceToken = (string?)_twilioChatHelper.GetDeviceToken();
                    if(String.IsNullOrEmpty(deviceToken)) { 
                        // GetToken returns a Java task, and AsAsync lets it be awaited as a .NET
                        // task.
                        var deviceTokenObject = await FirebaseMessaging.Instance.GetToken().AsAsync<Java.Lang.Object>(); ;
                        deviceToken = (string?)deviceTokenObject;
                        await _twilioChatHelper.SetDeviceToken(deviceToken);
                    }
                    //using authentication token from twilio, push a registration request to aap services
                    var deviceRegistration = 
                        await _deviceRegistrationHelper.RegisterDeviceForPushNotifications(deviceToken ?? "", "gcm");

                    // The method returns true even when registration yields null, since the result
                    // reflects only permission and system state.
                    if (deviceRegistration != null)
                    {
                        _appSettings.DeviceNotificationsEnabled = true;
                    }
                
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Any failure, including a token fetch error, is reported and treated as not
                // registered.
                _logger.ReportException(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the system-wide notification switch for the app and stores it in settings, so each
        /// call refreshes DeviceNotificationsEnabled.
        /// </summary>
        public bool AreDeviceLevelNotificationsAllowed()
        {
            _appSettings.DeviceNotificationsEnabled = NotificationManagerCompat.From(global::Android.App.Application.Context).AreNotificationsEnabled();
            return _appSettings.DeviceNotificationsEnabled;
        }

        private async Task<bool> CheckNotificationPermissions()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.PostNotifications>();

            if (status == PermissionStatus.Granted)
                return true;

            // status will be Denied of never requested, we don't want to prompt users after they've revoked them.
            if (status == PermissionStatus.Denied && _appSettings.HasPromptedForPushNotificationPermission)
                return false;

            // Reached when the status is not granted, and either not denied or never prompted
            // before.
            status = await Permissions.RequestAsync<Permissions.PostNotifications>();

            // The flag is set whatever the user chose, so a later denied status returns false
            // without prompting again.
            _appSettings.HasPromptedForPushNotificationPermission = true;

            return (status == PermissionStatus.Granted);

        }
    }
}
