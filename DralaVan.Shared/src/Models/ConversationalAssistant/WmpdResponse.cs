/*
 * Maps a JSON "messages" array to WmpdMessage entries. Each entry has an id, a role, content and
 * optional hidden content.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.ConversationalAssistant;

public class WmpdResponse : ObservableObject
{
    [JsonProperty("messages")]
    public List<WmpdMessage>? Message { get; set; }
}

public class WmpdMessage : ObservableObject
{
    [JsonProperty("id")] 
    public Guid Id { get; set; } = Guid.Empty;
    
    [JsonProperty("messageRole")]
    public MessageRole Role { get; init; }

    [JsonProperty("content")]
    public string Content { get; init; } = string.Empty;

    [JsonProperty("hiddenContent")]
    public string? HiddenContent { get; set; } = string.Empty;
}
