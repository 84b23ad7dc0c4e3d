using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// The errors and warnings the server checked an action against.
/// </summary>
public class VerificationResult
{
    [JsonProperty("hasErrors")]
    public bool HasErrors { get; set; }

    [JsonProperty("hasWarnings")]
    public bool HasWarnings { get; set; }

    [JsonProperty("errorsOrWarnings")]
    public List<string> ErrorsOrWarnings { get; set; } = new();
}
