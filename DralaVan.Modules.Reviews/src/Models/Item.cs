namespace DralaVan.Modules.Reviews.Models;

/// <summary>
/// Shared answer properties
/// </summary>
public class Item
{
    /// <summary>
    /// Pk is sent as "item" in every SnapshotAnswerInput, so Item must be set first.
    /// </summary>
    public int Pk { get; set; }
    public string Type { get; set; }
}
