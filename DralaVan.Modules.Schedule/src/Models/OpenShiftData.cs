using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// An open shift I may pick up, as the pick-up check answers it.
/// </summary>
public class OpenShiftData
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("startAt")]
    public DateTime StartAt { get; set; }

    [JsonProperty("endAt")]
    public DateTime EndAt { get; set; }

    [JsonProperty("positionName")]
    public string PositionName { get; set; }

    [JsonProperty("locationName")]
    public string LocationName { get; set; }
}
