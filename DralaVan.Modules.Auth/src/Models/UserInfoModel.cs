/*
 * User profile and session data deserialized with Newtonsoft.Json. The expiry date and
 * ActiveEmployee arrive as strings, so callers parse them themselves.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Auth.Models
{
    public class UserInfoModel
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty("masterSessionId")]
        public string MasterSessionId { get; set; }

        [JsonProperty("absoluteExpirationDate")]
        public string AbsoluteExpirationDate { get; set; }

        [JsonProperty("timeOut")]
        public int TimeOut { get; set; }

        [JsonProperty("activeEmployee")]
        public string ActiveEmployee { get; set; }

        /// <summary>
        /// The property name differs from the JSON key. Only the key is used for binding, so
        /// renaming the property does not change the wire format.
        /// </summary>
        [JsonProperty("isZallaria")]
        public bool IsBrideLor { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
