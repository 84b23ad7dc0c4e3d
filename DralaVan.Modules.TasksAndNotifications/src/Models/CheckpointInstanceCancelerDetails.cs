/*
 * Records who canceled a checkpoint and when; the date may be absent.
 */
using System;

namespace DralaVan.Modules.TasksAndNotifications.Models;

public class CheckpointInstanceCancelerDetails
{
    public string FullName { get; set; }
    public DateTime? DateCanceled { get; set; }
}
