using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffComment {
        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Comment threads are ordered by this value when shown.
        /// </summary>
        [JsonProperty("timestamp")]
        public DateTime TimeStamp { get; set; }

        /// This is used for post/put requests. It will be null/default for deserialized comments.
        [JsonIgnore]
        public Guid? TimeOffRequestCommentId { get; set; }
    }
}
