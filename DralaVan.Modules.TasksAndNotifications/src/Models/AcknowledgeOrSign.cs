namespace DralaVan.Modules.TasksAndNotifications.Models;

/// <summary>
/// The document a task asks to acknowledge or sign (TaskDetails.AcknowledgeOrSignDetails).
/// </summary>
public class AcknowledgeOrSign
{
    public bool AcknowledgeOnly { get; set; }
    public long PerformDocumentId { get; set; }
    public long DocumentId { get; set; }
    public bool IsFileStoreDocument { get; set; }
    public string DocumentName { get; set; }
}
