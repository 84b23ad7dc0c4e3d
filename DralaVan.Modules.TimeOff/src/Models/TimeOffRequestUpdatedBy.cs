/*
 * Name parts of the person who last updated a request's status, read from JSON keys spelled
 * exactly as the property names.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffRequestUpdatedBy {
        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("LastName")]
        public string LastName { get; set; }

        [JsonProperty("MiddleName")]
        public string MiddleName { get; set; }
    }
}
