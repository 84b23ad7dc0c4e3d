/*
 * Describes a pending checkpoint on a profile area: instance and child uids, whether details may
 * be viewed, and a commit operation string.
 */
using System;
namespace DralaVan.Modules.MyProfile.Models
{
    public class HasPendingCheckpointResponse
    {
        /// <summary>
        /// It is nullable; a value here has the Guid type that GetPendingPersonChanges and
        /// CancelPendingChanges take as checkpointInstanceUid.
        /// </summary>
        public Guid? CheckpointInstanceUid { get; set; }
        public Guid? CheckpointInstanceChildUid { get; set; }
        public bool CanViewDetails { get; set; }
        public string SubjectDescriptivePrefix { get; set; }
        public string AdditionalUid { get; set; }
        public string CommitOperation { get; set; }
        public bool IsCompositeWorkflowEnabled { get; set; }
    }
}
