/*
 * Holds a set of punch-related feature flags and a reason text, read with Newtonsoft.Json.
 * JsonProperty here resolves to the Newtonsoft attribute, because System.Text.Json names its own
 * attribute JsonPropertyName.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.TimeCard
{
    public class PunchInformation
    {
        public bool ShowLaborCosting { get; set; }
        public bool ShowWidget { get; set; }
        public int ShowCode { get; set; }
        public string ReasonText { get; set; }
        public bool HasMealAttestation { get; set; }
        /// <summary>
        /// With NullValueHandling.Ignore, a JSON null for this non-nullable bool is skipped when
        /// deserializing, so the property keeps false. On serializing, a bool is never null, so the
        /// setting changes nothing there. The same holds for each bool below that carries this
        /// attribute.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasPayItemAttestation { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasPayItemIncluded { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasPayItems { get; set; }
        public bool HasMissedPunchAccess { get; set; }
        public bool HasPunchAccess { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasKioskAccess { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasEssAccess { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasMobileAccess { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasPortalAccess { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasMissedPunchAccessPortal { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasMissedPunchAccessMobile { get; set; }
        /// <summary>
        /// This is the only nullable flag here. A null value is left out when serializing, and it
        /// stays null when the key is absent or null on input.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasCustomAttestation { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasMissedPunchAccessESS { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasOfflineMobilePunchAccess { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasRestriction { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool HasDetailedPunch { get; set; }
        /// <summary>
        /// Has no attribute, so Newtonsoft reads and writes it under its own name like the other
        /// unmarked properties.
        /// </summary>
        public bool IsLoadedFromApiResponse { get; set; }
    }
}
