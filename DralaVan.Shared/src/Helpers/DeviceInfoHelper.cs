/*
 * Builds a device-registration payload from the signed-in user's ids, MAUI device and version
 * information, and the injected device-id provider, and returns it as a Newtonsoft JSON string.
 * Any exception is reported through the logger and turned into an empty string, so callers get
 * either JSON or an empty string.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Newtonsoft.Json;
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Common;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Utilities;
using System;

namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// Device Info Helper for Deivce registration
    /// </summary>
    public class DeviceInfoHelper : IDeviceInfoHelper
    {
        #region Instance Vairables
        private readonly IDeviceId _deivceId;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        #endregion

        #region Constructor

        public DeviceInfoHelper(IDeviceId deviceId, IAppUtil appUtil, ILogger logger)
        {
            _deivceId = deviceId;
            _appUtil = appUtil;
            _logger = logger;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get Device Info for deivce registration
        /// </summary>
        /// <returns>DeviceInformation as a json string</returns>
        public string GetDeviceInfo()
        {
            try
            {
                // Records the running version in MAUI's version history before CurrentVersion is
                // read for the payload.
                VersionTracking.Track();
                DeviceInformation deviceInformation = new()
                {
                    UserID = _appUtil.UserInfo.UserId,
                    SessionId = _appUtil.UserInfo.MasterSessionId,
                    Model = DeviceInfo.Model,
                    OsVersion = DeviceInfo.VersionString,
                    DeviceId = _deivceId.GetDeviceID(),
                    AppVersion = VersionTracking.CurrentVersion,
                    Source = "Mobile"
                };

                return JsonConvert.SerializeObject(deviceInformation);
            }
            catch(Exception ex)
            {
                // A null UserInfo or a failing device-id lookup also ends here with an empty
                // string.
                _logger.ReportException(ex);
                return string.Empty;
            }
        }
        #endregion
    }
}
