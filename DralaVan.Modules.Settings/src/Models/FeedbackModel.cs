/*
 * Request body that wraps one Idea under the JSON key "idea".
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Settings.Models
{
    public partial class FeedbackModel
    {
        [JsonProperty("idea")]
        public Idea Idea { get; set; }
    }
}
