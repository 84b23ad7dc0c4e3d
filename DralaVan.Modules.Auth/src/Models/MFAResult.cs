/*
 * Holds the access and refresh tokens deserialized by Newtonsoft.Json from these keys.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Auth.Models
{
    public class MFAResult
    {
        [JsonProperty("access_Token")]
        public string AccessToken { get; set; }
        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }
    }
}
