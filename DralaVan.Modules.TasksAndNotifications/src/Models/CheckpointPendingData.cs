/*
 * Describes one pending property change: its raw old and new values beside display-friendly
 * versions, the property's name and type, a masking flag and an index.
 */
using System;

namespace DralaVan.Modules.TasksAndNotifications.Models;

public class CheckpointPendingData
{
	public Guid PendingDataUid { get; set; }
	public byte PendingDataKeyType { get; set; }
	public Guid PendingDataKeyValue { get; set; }
	public string OldValue { get; set; }
	public string NewValue { get; set; }
	public string FriendlyName { get; set; }
	public string PropertyName { get; set; }
	public string PropertyType { get; set; }
	public string FriendlyOldValue { get; set; }
	public string FriendlyNewValue { get; set; }
	public bool IsMasked { get; set; }
	public int Index { get; set; }
}
