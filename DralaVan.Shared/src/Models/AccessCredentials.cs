/*
 * Holds a token response. The snake_case keys and the dotted ".issued"/".expires" keys map onto
 * properties, and the expiry is read back as time remaining.
 */
using Newtonsoft.Json;
using System;

namespace DralaVan.Shared.Models
{
    public class AccessCredentials
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        [JsonProperty("mfaProcess")]
        public string MfaProcess { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonProperty(".issued")]
        public DateTimeOffset Issued { get; set; }

        [JsonProperty(".expires")]
        public DateTimeOffset Expires { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore, a null value is left out when serializing and a JSON null
        /// is skipped when reading.
        /// </summary>
        [JsonProperty(PropertyName = "identity_state", NullValueHandling = NullValueHandling.Ignore)]
        public string IdentityState { get; set; }

        [JsonProperty(PropertyName = "daysTillPasswordExpiry", NullValueHandling = NullValueHandling.Ignore)]
        public int? DaysTillPasswordExpiry { get; set; }

        public TimeSpan GetTimeToExpiration()
        {
            // Counts against local now. For example, Expires at 10:30 read at 10:00 gives 30
            // minutes, and the result turns negative once the expiry has passed.
            return Expires - DateTimeOffset.Now;
        }

        public AccessCredentials()
        { }

        /// <summary>
        /// Rejects only null tokens; empty strings are accepted. ExpiresIn, Issued and the other
        /// fields keep their defaults.
        /// </summary>
        public AccessCredentials(string accessToken, string refreshToken, DateTimeOffset expires)
        {
            if (accessToken == null)
                throw new ArgumentNullException(nameof(accessToken));
            if (refreshToken == null)
                throw new ArgumentNullException(nameof(refreshToken));

            AccessToken = accessToken;
            RefreshToken = refreshToken;
            Expires = expires;
        }
    }
}
