/*
 * Pairs a feature name with whether that feature is enabled, read from camelCase JSON keys.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models
{
    public class TaxWithholdingFeature
    {
        [JsonProperty("featureName")]
        public string FeatureName { get; set; }

        [JsonProperty("isEnabled")]
        public bool IsEnabled { get; set; }
    }
}
