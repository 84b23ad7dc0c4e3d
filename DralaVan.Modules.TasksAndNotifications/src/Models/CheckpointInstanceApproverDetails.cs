using System;
using DralaVan.Modules.TasksAndNotifications.Enums;

namespace DralaVan.Modules.TasksAndNotifications.Models;

public class CheckpointInstanceApproverDetails
{
    public string FullName { get; set; }
    public string RoleName { get; set; }
    public ApprovedType ApprovedState { get; set; }
    public DateTime? DateApprovedOrDenied { get; set; }
    public string DisplayDateApprovedOrDenied => DateApprovedOrDenied?.ToString("MMM dd, yyyy");
}
