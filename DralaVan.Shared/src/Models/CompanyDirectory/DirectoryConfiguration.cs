using Newtonsoft.Json;

namespace DralaVan.Shared.Models.CompanyDirectory
{
    public class DirectoryConfiguration
    {
        [JsonProperty("isEnabled")]
        public bool IsEnabled { get; set; }

        [JsonProperty("fields")]
        public List<FieldConfiguration> Fields { get; set; }
    }
}
