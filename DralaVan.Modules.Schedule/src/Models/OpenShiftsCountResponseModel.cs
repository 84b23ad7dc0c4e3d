using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// How many open shifts there are in a date range (the dashboard's open shifts tile).
/// </summary>
public class OpenShiftsCountResponseModel
{
    [JsonProperty("totalCount")]
    public int TotalCount { get; set; }
}
