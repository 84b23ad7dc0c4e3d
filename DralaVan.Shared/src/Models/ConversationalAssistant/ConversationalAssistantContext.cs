namespace DralaVan.Shared.Models.ConversationalAssistant;

/// <summary>
/// Assistant call context. PayStubId is optional and only relevant to paystub discrepancies.
/// </summary>
public class ConversationalAssistantContext
{
    /// <summary>
    /// The module the Assistant is being called from.
    /// </summary>
    public Module Module { get; set; }

    /// <summary>
    /// The payStubId to include when the Assistant is called for a Paystub discrepancy.
    /// </summary>
    public Guid? PayStubId { get; set; }
}
