using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;
using Refit;

namespace DralaVan.Modules.Auth.Models
{
    /// <summary>
    /// Form body that trades the identity provider's answer for the user's sign-in. The fields are
    /// read from the callback page the provider returns to.
    /// </summary>
    public class SSOUserInfoRequestModel
    {
        public SSOUserInfoRequestModel()
        {
            AppVersion = AppInfo.VersionString;
        }

        [JsonProperty("username")]
        [AliasAs("username")]
        public string Username { get; set; }

        [JsonProperty("sessionId")]
        [AliasAs("sessionId")]
        public string SessionId { get; set; }

        [AliasAs("appVersion")]
        public string AppVersion { get; set; }
    }
}
