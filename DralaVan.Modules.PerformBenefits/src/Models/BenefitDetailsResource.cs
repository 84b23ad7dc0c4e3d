/*
 * Resource entry read from camel-case JSON for a benefit's details: a numeric key, a display name,
 * a file name, a URL and an IsResource flag.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.PerformBenefits.Models
{
    public class BenefitDetailsResource
    {
        [JsonProperty("resourceKey")]
        public long ResourceKey { get; set; }

        [JsonProperty("resourceName")]
        public string ResourceName { get; set; }

        [JsonProperty("fileName")]
        public string FileName { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("isResource")]
        public bool IsResource { get; set; }
    }
}
