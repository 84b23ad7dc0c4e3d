/*
 * Token response read with System.Text.Json, where each JSON key matches its property name and the
 * expiry arrives both as a string and as an integer.
 */
using System.Text.Json.Serialization;

namespace DralaVan.Shared.Models.Recognition
{
    public class RecognitionAuthToken
    {
        [JsonPropertyName("token")]
        public string token { get; set; }

        [JsonPropertyName("expires")]
        public string expires { get; set; }

        [JsonPropertyName("expires_in")]
        public int expires_in { get; set; }

        [JsonPropertyName("scopes")]
        public string scopes { get; set; }
    }
}
