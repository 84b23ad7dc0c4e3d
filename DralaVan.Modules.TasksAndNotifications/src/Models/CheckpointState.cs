using System;
using System.Collections.Generic;
using DralaVan.Modules.TasksAndNotifications.Enums;

namespace DralaVan.Modules.TasksAndNotifications.Models;

/// <summary>
/// A workflow checkpoint: its approvers, the changes waiting for approval and who canceled it
/// (TaskDetails.WorkflowDetails; MyProfile's pending changes).
/// </summary>
public class CheckpointState
{
    public Guid CheckpointInstanceUid { get; set; }
    public Guid ApprovalRequestToken { get; set; }
    public string WorkflowName { get; set; }
    public CheckpointStatusType Status { get; set; }
    public List<CheckpointInstanceApproverDetails> Approvers { get; set; }
    public List<CheckpointPendingData> PendingData { get; set; }
    public CheckpointInstanceCancelerDetails CancelerDetails { get; set; }
}
