using DralaVan.Shared.Models.ConversationalAssistant;
using Newtonsoft.Json;

namespace DralaVan.Modules.ConversationalAssistant.Models;

/// <summary>
/// The V2 conversation body: the conversation's messages and the context the assistant is opened from.
/// </summary>
public class AssistantMessageRequest
{
    [JsonProperty("messages")]
    public List<AssistantMessage> Messages { get; set; } = new();

    [JsonProperty("context")]
    public ConversationalAssistantContext Context { get; set; }
}
