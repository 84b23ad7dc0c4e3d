/*
 * Maps a punch result from Newtonsoft JSON, including any restriction, and builds a display
 * reason. In that reason, time placeholders are filled from the punch and lift times, both
 * converted to local time.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.TimeCard
{
    public class PunchResponse
    {
        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("attestationResponse")]
        public AttestationSurveyResponse AttestationResponse { get; set; }

        [JsonProperty("isRestricted")]
        public bool IsRestricted { get; set; }

        [JsonProperty("punchLiftDateTime")]
        public DateTime? PunchLiftDateTime { get; set; }

        [JsonProperty("punchDateTime")]
        public DateTime? PunchDateTime { get; set; }

        [JsonProperty("restrictionType")]
        public string RestrictionType { get; set; }

        [JsonProperty("restrictionReason")]
        public string RestrictionReason { get; set; }

        public string RestrictionReasonDisplay
        {
            get
            {
                // A null or empty reason is returned unchanged. A placeholder whose time is
                // missing stays in the text as written.
                var reason = RestrictionReason;
                if (!string.IsNullOrEmpty(reason))
                {
                    if (PunchDateTime.HasValue)
                        reason = reason.Replace("##punchDateTime##", PunchDateTime.Value.ToLocalTime().ToString("h:mm tt"));
                    if (PunchLiftDateTime.HasValue)
                        reason = reason.Replace("##punchLiftDateTime##", PunchLiftDateTime.Value.ToLocalTime().ToString("h:mm tt"));
                }
                return reason;
            }
        }
    }
}
