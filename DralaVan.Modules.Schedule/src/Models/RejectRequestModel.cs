using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Body of a manager's rejection of a shift request.
/// </summary>
public class RejectRequestModel
{
    [JsonProperty("rejectReason")]
    public string RejectReason { get; set; }
}
