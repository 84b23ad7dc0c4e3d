namespace DralaVan.Shared.Models.ProcessflowWorkflow;

// A process-flow workflow instance as IProcessflowWorkflowService answers it (DralaVan.Modules.TasksAndNotifications' ProcessFlow).

/// <summary>GetInstanceDetails: the workflow and the changes it waits to approve.</summary>
public class WorkflowInstanceDetails
{
    public Guid WorkflowInstanceId { get; set; }
    public string WorkflowName { get; set; }
    public string SubjectName { get; set; }
    public List<WorkflowInstanceDetailsPendingData> PendingData { get; set; }
}

/// <summary>One pending change: the field, its current value and the requested one.</summary>
public class WorkflowInstanceDetailsPendingData
{
    public Guid Id { get; set; }
    public string FieldName { get; set; }
    public string OldValue { get; set; }
    public string NewValue { get; set; }
}

/// <summary>GetActivityFeeds: the workflow's name and what has happened to it so far.</summary>
public class WorkflowInstanceFeedData
{
    public string WorkflowName { get; set; }
    public List<WorkflowInstanceFeed> Feed { get; set; }
}

/// <summary>One step of the workflow's activity feed.</summary>
public class WorkflowInstanceFeed
{
    public DateTime ActionDate { get; set; }
    public string ActorName { get; set; }
    public string ActionType { get; set; }
    public List<string> ChangedFields { get; set; }
    public string Note { get; set; }
    public bool DisplayWorkflowName { get; set; }

    public string FormattedActionDate => ActionDate.ToString("g");
    public string FormattedActionType => ActionType;
    public string FormattedChangedFields => ChangedFields == null ? null : string.Join(", ", ChangedFields);
}
