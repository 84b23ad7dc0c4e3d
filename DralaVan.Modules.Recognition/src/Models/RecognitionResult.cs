using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace DralaVan.Modules.Recognition.Models;

public class RecognitionResult
{
    public BadgeRecipientNode Recognition { get; set; }
}

/// <summary>
/// Request body for creating a recognition.
/// </summary>
public class PostRecognitionModel
{
    [JsonProperty("badge")]
    [JsonPropertyName("badge")]
    public string Badge { get; set; }
    [JsonProperty("message")]
    [JsonPropertyName("message")]
    public string Message { get; set; }
    [JsonProperty("recipient")]
    [JsonPropertyName("recipient")]
    public string Recipient { get; set; }
    
    /// <summary>
    /// Every property carries both System.Text.Json and Newtonsoft names, so the same keys
    /// appear whichever serializer is in use.
    /// </summary>
    [JsonProperty("notify_manager")]
    [JsonPropertyName("notify_manager")]
    public bool NotifyManagers { get; set; }
    /// <summary>
    /// Sent as "quiet" under Newtonsoft; the property is NotifyQuiet in code.
    /// </summary>
    [JsonProperty("quiet")]
    [JsonPropertyName("quiet")]
    public bool NotifyQuiet { get; set; }
    [JsonProperty("notify_team_members")]
    [JsonPropertyName("notify_team_members")]
    public bool NotifyTeams { get; set; }
}
