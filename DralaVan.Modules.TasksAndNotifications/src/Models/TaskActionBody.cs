/*
 * Request body sent when completing a task. It names the action taken and can carry a feedback
 * answer or a workflow checkpoint action with its approval token, reason and reassignment target.
 */
using System;
using DralaVan.Modules.TasksAndNotifications.Enums;

namespace DralaVan.Modules.TasksAndNotifications.Models;

public class TaskActionBody
{
    public string TaskType { get; set; }
    public TaskAction TaskAction { get; set; }
    public bool TaskCompleted { get; set; }
    public RegisterResponderFeedback FeedbackResponse { get; set; }
    public CheckpointInstanceAction WorkflowAction { get; set; }
}

public class CheckpointInstanceAction
{
    public Guid ApprovalRequestToken { get; set; }
    public string Reason { get; set; }
    public bool HasAcceptedAudit { get; set; }
    /// <summary>
    /// Nullable, so a request can leave out a reassignment target.
    /// </summary>
    public Guid? ReassignClientUserId { get; set; }
}

public class RegisterResponderFeedback
{
    public Guid TaskId { get; set; }
    public Guid FeedbackDistributionId { get; set; }
    public Guid FeedbackResponseUid { get; set; }
    public Guid FeedbackQuestionUid { get; set; }
    public string Response { get; set; }
}
