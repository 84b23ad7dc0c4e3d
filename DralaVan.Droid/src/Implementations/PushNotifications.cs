/*
 * Registers the device for push notifications. It checks permission, then gets a device token from
 * the chat helper or, if that is empty, from Firebase Messaging, and sends the token to the device
 * registration helper. App settings record that registration was attempted, whether system-level
 * notifications are on, and the registration id that comes back. Every failure is logged and
 * reported to the caller as false.
 */
using System;
using System.Threading.Tasks;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace DralaVan.Droid.Implementations
{
    public class PushNotifications : IPushNotifications
    {
        readonly IAppSettings _appSettings;
        readonly ILogger _logger;
        readonly IDeviceRegistrationHelper _deviceRegistrationHelper;
        readonly ITwilioChatHelper _twilioChatHelper;
        readonly IPermissions _permissions;

        public PushNotifications(IAppSettings appSettings, IDeviceRegistrationHelper deviceRegistrationHelper, ITwilioChatHelper twilioChatHelper, ILogger logger, IPermissions permissions)
        {
            _appSettings = appSettings;
            _logger = logger;
            _deviceRegistrationHelper = deviceRegistrationHelper;
            _twilioChatHelper = twilioChatHelper;
            _permissions = permissions;
        }

        public async Task<bool> RegisterForNotifications()
        {
            try
            {
                // Registration stops only when both checks fail. If permission is denied but
                // notifications are enabled for the app, registration continues. If permission is
                // granted, the device-level check is skipped because of short-circuit evaluation,
                // so DeviceNotificationsEnabled is not refreshed on that path.
                if (!await CheckNotificationPermissions() && !AreDeviceLevelNotificationsAllowed())
                {
                    return false;
                }

                // This is set before any token work, so it stays true even if fetching the token
                // or registering fails later.
                _appSettings.AttemptedPush = true;
                // The cast throws if the helper returns a non-string object; that exception is
                // caught below and the method returns false.
                var token = (string)_twilioChatHelper.GetDeviceToken();

                if (string.IsNullOrEmpty(token))
                {
                    // The Java task is awaited as a Java.Lang.Object and cast to string. The token
                    // is then stored on the chat helper so later calls can reuse it without going
                    // back to Firebase.
                    var tokenAsObject = await Android.Gms.Extensions.TasksExtensions.AsAsync<Java.Lang.Object>(Firebase.Messaging.FirebaseMessaging.Instance.GetToken());
                    token = (string)tokenAsObject;

                    await _twilioChatHelper.SetDeviceToken(token);
                }

                // A null token is sent as an empty string, and the registration type passed is
                // "gcm".
                var registrationResponse = await _deviceRegistrationHelper.RegisterDeviceForPushNotifications(token ?? "", "gcm");
                // A null response leaves the previously stored registration id unchanged.
                if (registrationResponse != null)
                {
                    _appSettings.DeviceRegistrationId = registrationResponse;
                }

                return true;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                return false;
            }
        }

        public bool AreDeviceLevelNotificationsAllowed()
        {
            // The result is written to settings and read back, so callers and settings always
            // agree after this call.
            bool result = AndroidX.Core.App.NotificationManagerCompat.From(Android.App.Application.Context).AreNotificationsEnabled();
            _appSettings.DeviceNotificationsEnabled = result;
            return _appSettings.DeviceNotificationsEnabled;
        }

        /// <summary>
        /// Checks the permission first and shows the request only when it is not already granted.
        /// Any status other than Granted gives false.
        /// </summary>
        async Task<bool> CheckNotificationPermissions()
        {
            var status = await _permissions.CheckStatusAsync<PushNotificationsPermission>();
            if (status == PermissionStatus.Granted)
            {
                return true;
            }
            
            var newStatus = await _permissions.RequestAsync<PushNotificationsPermission>();
            if (newStatus == PermissionStatus.Granted)
            {
                return true;
            }

            return false;
        }
    }
}
