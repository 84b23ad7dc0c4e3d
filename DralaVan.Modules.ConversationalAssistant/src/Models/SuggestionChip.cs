namespace DralaVan.Modules.ConversationalAssistant.Models;

/// <summary>
/// A suggested question shown as a chip under the conversation.
/// </summary>
public class SuggestionChip
{
    public string Description { get; set; }

    public bool IsVisible { get; set; }
}
