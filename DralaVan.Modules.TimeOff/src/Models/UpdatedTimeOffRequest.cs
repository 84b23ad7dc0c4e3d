/*
 * Extends the creation body with the request's id and a string status for updates.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models
{
    public class UpdatedTimeOffRequest: NewTimeOffRequest
    {
        [JsonProperty("timeOffRequestId")]
        public Guid? TimeOffRequestId { get; set; }

        [JsonProperty("status")]
        public string? Status { get; set; }
    }
}
