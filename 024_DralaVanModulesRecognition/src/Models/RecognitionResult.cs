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
    public string Badge { get; set; }
    [JsonProperty("message")]
    public string Message { get; set; }
    [JsonProperty("recipient")]
    public string Recipient { get; set; }
    
    /// <summary>
    /// These two flags carry only System.Text.Json names, while the rest carry only Newtonsoft
    /// names, so which keys appear depends on the serializer in use.
    /// </summary>
    [JsonPropertyName("notify_manager")]
    public bool NotifyManagers { get; set; }
    /// <summary>
    /// Sent as "quiet" under Newtonsoft; the property is NotifyQuiet in code.
    /// </summary>
    [JsonProperty("quiet")]
    public bool NotifyQuiet { get; set; }
    [JsonPropertyName("notify_team_members")]
    public bool NotifyTeams { get; set; }
}
