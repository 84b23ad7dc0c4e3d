/*
 * Holds a labor code's JSON-mapped id, code and name, plus an unmapped category name.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Schedule;
public class LaborCode
{
    [JsonProperty("id")]
    public Guid Id { get; set; }

    [JsonProperty("code")]
    public string Code { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    public string LaborCategoryName { get; set; }
}
