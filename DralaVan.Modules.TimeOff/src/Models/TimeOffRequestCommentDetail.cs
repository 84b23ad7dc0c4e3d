/*
 * Comment record whose Source text is the name of its SourceType enum; the enum itself is left out
 * of JSON, so only that name is serialized.
 */
using Newtonsoft.Json;
using DralaVan.Modules.TimeOff.Enums;

namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffRequestCommentDetail {
        [JsonIgnore]
        public TimeOffRequestCommentSourceType SourceType { get; set; }
        public Guid TimeOffRequestCommentId { get; set; }
        public string Source => SourceType.ToString();
        public string Comment { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
