using Newtonsoft.Json;

namespace DralaVan.Shared.Models.AutoRun
{
    public class NextAutoRun
    {
        [JsonProperty("runDate")]
        public DateTime? RunDate { get; set; }
    }
}
