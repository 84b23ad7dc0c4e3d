/*
 * Holds a task's details as returned by the service. Newtonsoft maps each section from its
 * camelCase JSON name, and a section absent from the JSON stays null.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TasksAndNotifications.Models;

public class TaskDetails
{
    [JsonProperty("workflowDetails")]
    public CheckpointState WorkflowDetails { get; set; }
    [JsonProperty("feedbackDetails")]
    public FeedbackDetails FeedbackDetails { get; set; }
    [JsonProperty("acknowledgeOrSignDetails")]
    public AcknowledgeOrSign AcknowledgeOrSignDetails { get; set; }
}
