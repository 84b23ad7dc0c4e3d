using Newtonsoft.Json;

namespace DralaVan.Shared.Models.CompanyDirectory
{
    /// <summary>Whether one directory profile field (1 picture ... 6 work e-mail) is shown.</summary>
    public class FieldConfiguration
    {
        [JsonProperty("fieldId")]
        public int FieldId { get; set; }

        [JsonProperty("isEnabled")]
        public bool IsEnabled { get; set; }
    }
}
