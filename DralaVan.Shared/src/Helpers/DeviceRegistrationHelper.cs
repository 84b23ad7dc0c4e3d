using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// Helper for Device Registration for push notifications
    /// </summary>
    public class DeviceRegistrationHelper : IDeviceRegistrationHelper
    {
        #region Instance Varaibles
        private readonly IAppUtil _appUtil;
        private readonly IAppSettings _appSettings;
        private readonly ILogger _logger;
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        #endregion

        #region COnstructor

        public DeviceRegistrationHelper(
            IAppSettings appSettings, 
            IAppUtil appUtil,
            IMobileAuthHcmClient mobileAuthHcmClient,
            ILogger logger)
        {
            _appSettings = appSettings;
            _appUtil = appUtil;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _logger = logger;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Device registration for push notifications
        /// </summary>
        /// <param name="deviceToken">deviceToken</param>
        /// <param name="platform">platform</param>
        /// <returns>registartionId</returns>
        public async Task<string> RegisterDeviceForPushNotifications(string deviceToken, string platform)
        {
            // Null ids interpolate to "", so every tag is a string.
            var tags = new Tag
            {
                CompanyId = $"{_appUtil.SelectedClient.CompanyId}",
                ClientId = $"{_appUtil.SelectedClient.ClientId}",
                EmployeeUid = $"{_appUtil.SelectedClient.EmployeeUid}",
                UserId = _appUtil.UserInfo.UserId ?? "",
                Language = _appSettings.AppLanguage,
                AppVersion = AppInfo.VersionString
            };
            var push = new DeviceRegistration
            {
                Platform = platform,
                DeviceToken = deviceToken,
                Tags = tags,
                RegistrationId = string.IsNullOrEmpty(_appSettings.DeviceRegistrationId) ? string.Empty : _appSettings.DeviceRegistrationId
            };

            // RegistrationId comes from settings, so the third check in IsRegistrationInfoChanged
            // differs only when the stored id is null.
            try
            {
                //Check if the current regsitartion data is same as the existing one
                //if existing registration data is same then register with server else don't register with server
                if (!IsRegistrationInfoChanged(deviceToken, push.RegistrationId))
                {
                    // Nothing changed, so the stored id is returned without a server call.
                    return push.RegistrationId;
                }

                //Register Device
                HttpResponseMessage response = await _mobileAuthHcmClient.CreateService<IPushNotificationService>().CreateorUpdateDeviceRegistration(push);
                // Only 200 counts as success. Any other status, including other 2xx codes, returns
                // null.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    //update new registartion id and device token
                    var content = await response.Content.ReadAsStringAsync();
                    // The body is a JSON string literal, so it is deserialized rather than used
                    // raw.
                    var registrationId = JsonConvert.DeserializeObject<string>(content);
                    // Settings are saved only after a successful response, so a failed attempt is
                    // retried on the next call.
                    _appSettings.DeviceRegistrationId = registrationId;
                    _appSettings.DeviceToken = deviceToken;
                    _appSettings.DeviceUserId = _appUtil.UserInfo.UserId;
                    _logger.TrackEvent("Registered for push notifications");
                    return registrationId;
                }
                else
                {
                    _logger.TrackEvent("Error registering for push notifications");
                    return null;
                }
            }
            catch(Exception ex)
            {
                _logger.ReportException(ex);
                return null;
            }
        }

        /// <summary>
        /// Check for the validaity and accuracy of device registration for current user
        /// If everything is same then return false
        /// else return true
        /// </summary>
        /// <param name="deviceToken"></param>
        /// <param name="deviceRegistationId"></param>
        /// <returns></returns>
        public bool IsRegistrationInfoChanged(string deviceToken, string deviceRegistationId)
        {
            // Any difference in token, signed-in user or registration id forces re-registration,
            // so a user switch on the same device registers again.
            if (_appSettings.DeviceToken != deviceToken || 
                _appSettings.DeviceUserId != _appUtil.UserInfo.UserId ||
                _appSettings.DeviceRegistrationId != deviceRegistationId)
                return true;
            return false;
        }
        #endregion

    }
}
