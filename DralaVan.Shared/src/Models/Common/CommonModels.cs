using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Common
{
    /// <summary>
    /// The single sign-on link a partner site is opened with.
    /// </summary>
    public class SSOPartnerResponse
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>True when the link opens in the app's own web page rather than the browser.</summary>
        [JsonProperty("useDralaVanWebView")]
        public bool UseDralaVanWebView { get; set; }
    }

    /// <summary>
    /// Device facts sent with a session, serialized to JSON by DeviceInfoHelper.
    /// </summary>
    public class DeviceInformation
    {
        public string UserID { get; set; }
        public string SessionId { get; set; }
        public string Model { get; set; }
        public string OsVersion { get; set; }
        public string DeviceId { get; set; }
        public string AppVersion { get; set; }
        public string Source { get; set; }
    }
}
