using Newtonsoft.Json;

namespace DralaVan.Modules.Auth.Models
{
    /// <summary>
    /// Error body of a sign-in that needs a second factor: the code is MfaRequired and the
    /// description carries the session and the delivery channels.
    /// </summary>
    public class MFAResponse
    {
        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("errorDescription")]
        public MFAErrorDescription ErrorDescription { get; set; }
    }

    public class MFAErrorDescription
    {
        [JsonProperty("sessionId")]
        public string SessionId { get; set; }

        [JsonProperty("phoneNumbers")]
        public List<MFAPhoneNumber> PhoneNumbers { get; set; }

        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty("hasGoogleAuthEnabled")]
        public bool HasGoogleAuthEnabled { get; set; }

        [JsonProperty("hasEmailAddress")]
        public bool HasEmailAddress { get; set; }
    }
}
