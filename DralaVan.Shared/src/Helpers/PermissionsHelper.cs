/*
 * Checks and requests location, camera and photo permissions, often showing the app's own
 * explanation alert before any system prompt. The user's answer to that alert is stored in
 * IAppSettings, so the alert appears again only while the stored answer is false. Location goes on
 * to request the system permission; the camera and photo checks only read status, while
 * CheckAndRequestPhotoPermission also requests.
 */
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Config;

namespace DralaVan.Shared.Helpers
{
    public class PermissionsHelper : IPermissionsHelper
    {
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly ILogger _logger;
        private readonly IAlertsHelper _alertsHelper;
        
        public PermissionsHelper(IAppSettings appSettings, IAppUtil appUtil, ILogger logger, IAlertsHelper alertsHelper)
        {
            _appSettings = appSettings;
            _appUtil = appUtil;
            _logger = logger;
            _alertsHelper = alertsHelper;
        }

        /// <summary>
        /// Outcome by status: Granted gives true; Denied after an earlier request, or Disabled,
        /// gives false without any prompt; any other status goes through the in-app alert and then
        /// the system request.
        /// </summary>
        public async Task<bool> CheckLocationPermissions()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

            if (status == PermissionStatus.Granted)
            {
                return true;
            }
            else if (status == PermissionStatus.Denied && _appSettings.AskedForLocationPermissions)
            {
                return false;
            }
            else if(status == PermissionStatus.Disabled)
            {
                return false;
            }
            else
            {
                // A Cancel stores false, so the next call asks again; an OK is remembered and
                // skips the alert afterwards.
                if (!_appSettings.HasLocationPermissions)
                {
                    var answer = await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("MoreAccessRequired"), ResourceHelper.GetText("LocationAccessPrompt"), ResourceHelper.GetText("AlertOk"), ResourceHelper.GetText("Cancel"));
                    _appSettings.HasLocationPermissions = answer;
                }
                
                if (_appSettings.HasLocationPermissions)
                {
                    status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                    // Recording the request means a later Denied status returns false without
                    // prompting again.
                    _appSettings.AskedForLocationPermissions = true;
                    return status == PermissionStatus.Granted;
                }
            }

            // Reached when the user cancelled the in-app alert.
            return false;
        }

        public async Task<bool> CheckCameraPermissions()
        {
                // Camera and photo share HasPhotoPermissions, so accepting the alert for one
                // suppresses it for the other.
                if (!_appSettings.HasPhotoPermissions)
                {
                    var answer = await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("MoreAccessRequired"), ResourceHelper.GetText("PhotoAccessPrompt"), ResourceHelper.GetText("AlertOk"), ResourceHelper.GetText("Cancel"));
                    _appSettings.HasPhotoPermissions = answer;

                    if (!answer) return false;
                }

                // Only reads the current status, so a permission never requested yields false here
                // without any system prompt.
                var status = await Permissions.CheckStatusAsync<Permissions.Camera>();

            return status == PermissionStatus.Granted;
        }

        public async Task<bool> CheckPhotoPermissions()
        {
            if (!_appSettings.HasPhotoPermissions)
            {
                var answer = await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("MoreAccessRequired"), ResourceHelper.GetText("PhotoAccessPrompt"), ResourceHelper.GetText("AlertOk"), ResourceHelper.GetText("Cancel"));
                _appSettings.HasPhotoPermissions = answer;

                if (!answer) return false;
            }

            var status = await Permissions.CheckStatusAsync<Permissions.Photos>();

            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// Any permissionType other than "photo", including null, is handled as camera. For
        /// example, "photo" on Android with status Denied leads to a new system request, while on
        /// iOS Denied is returned as is.
        /// </summary>
        public async Task<PermissionStatus> CheckAndRequestPhotoPermission(string permissionType)
        {
            var status = PermissionStatus.Granted;
            switch (permissionType)
            {
                case "camera":
                    status = await Permissions.CheckStatusAsync<Permissions.Camera>();
                    break;
                case "photo":
                    status = await Permissions.CheckStatusAsync<Permissions.Photos>();
                    break;
                default:
                    status = await Permissions.CheckStatusAsync<Permissions.Camera>();
                    break;
            }
            
            if (status == PermissionStatus.Granted)
            {
                return status;
            }
            else if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                return status;
            }
            switch (permissionType)
            {
                case "camera":
                    status = await Permissions.RequestAsync<Permissions.Camera>();
                    break;
                case "photo":
                    status = await Permissions.RequestAsync<Permissions.Photos>();
                    break;
                default:
                    status = await Permissions.RequestAsync<Permissions.Camera>();
                    break;
            }

            return status;
        }
        
        public async Task ShowGoToSettingsMessage_Camera_Photo()
        {
            // Chooses the iOS text on iOS and the Android text on every other platform.
            string deviceMessage = DeviceInfo.Platform == DevicePlatform.iOS ? ResourceHelper.GetText("CameraAccessSettingsMessageIOS") : ResourceHelper.GetText("CameraAccessSettingsMessageAndroid");
            
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("CameraAccessRequired"), deviceMessage, ResourceHelper.GetText("AlertOk"));
        }
    }
}
