using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

public class WorkSiteModel
{
    [JsonProperty("id")]
    public Guid Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }
}
