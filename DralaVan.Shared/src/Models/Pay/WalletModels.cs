using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Pay
{
    /// <summary>
    /// Which wallet the QuaviVo redirect is asked for: 1 PayCardWalletUser, 2 AccessEarnedUser.
    /// </summary>
    public class UserType
    {
        [JsonProperty("id")]
        public int ID { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// The body of a failed QuaviVo redirect request.
    /// </summary>
    public class QuaviVoErrorResponseModel
    {
        [JsonProperty("apiErrorCode")]
        public string ApiErrorCode { get; set; }

        [JsonProperty("apiErrorString")]
        public string ApiErrorString { get; set; }

        [JsonProperty("additionalData")]
        public string AdditionalData { get; set; }

        [JsonProperty("dralaVanErrorCode")]
        public string DralaVanErrorCode { get; set; }
    }
}
