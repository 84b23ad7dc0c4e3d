using Newtonsoft.Json;

namespace DralaVan.Shared.Models.CompanyDirectory
{
    public class DirectoryConfiguration
    {
        [JsonProperty("isEnabled")]
        public bool IsEnabled { get; set; }
    }
}
