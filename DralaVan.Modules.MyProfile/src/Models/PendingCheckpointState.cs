using System;
using DralaVan.Modules.TasksAndNotifications.Models;

namespace DralaVan.Modules.MyProfile.Models
{
    /// <summary>
    /// Answer of GetPendingPersonChanges: the checkpoint state with who started it and when, as the
    /// pending changes page shows them.
    /// </summary>
    public class PendingCheckpointState : CheckpointState
    {
        public string InitiatedBy { get; set; }

        public DateTime? InitiatedOn { get; set; }
    }
}
