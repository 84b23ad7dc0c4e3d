/*
 * Maps one entry of a pending-request list from JSON. It holds identifiers, a view-details flag,
 * display and commit strings and a composite-workflow flag. CheckpointInstanceChildUid is typed
 * object, so it keeps any JSON value unconverted.
 */
using Newtonsoft.Json;
using System;
namespace DralaVan.Modules.Pay.Models
{
    public class UserPendingRequestModel
    {
        [JsonProperty("CheckpointInstanceUid")]
        public Guid CheckpointInstanceUid { get; set; }

        [JsonProperty("CheckpointInstanceChildUid")]
        public object CheckpointInstanceChildUid { get; set; }

        [JsonProperty("CanViewDetails")]
        public bool CanViewDetails { get; set; }

        [JsonProperty("SubjectDescriptivePrefix")]
        public string SubjectDescriptivePrefix { get; set; }

        [JsonProperty("AdditionalUid")]
        public string AdditionalUid { get; set; }

        [JsonProperty("CommitOperation")]
        public string CommitOperation { get; set; }

        [JsonProperty("IsCompositeWorkflowEnabled")]
        public bool IsCompositeWorkflowEnabled { get; set; }
    }
}
