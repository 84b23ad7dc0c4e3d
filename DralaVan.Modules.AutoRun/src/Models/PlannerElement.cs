/*
 * JSON body naming the planner and client for pause and resume requests.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.AutoRun.Models;

public class PlannerElement
{
    [JsonProperty("plannerUid")]
    public long PlannerUid { get; set; }

    [JsonProperty("clientId")]
    public int ClientId { get; set; }
}
