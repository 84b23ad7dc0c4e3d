/*
 * Combines a person record with workflow status for three editable areas: personal information,
 * personal contact and work contact.
 */
using DralaVan.Shared.Models.Person;

namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeeProfileWithWorkflowInfoModel
    {
        public string ProfilePicture { get; set; }
        public string PersonId { get; set; }
        public string TenantId { get; set; }
        public PersonModel PersonData { get; set; }
        /// <summary>
        /// Each area has two status objects, a checkpoint response with instance uids and a
        /// process-flow response with an active flag and a workflow instance id.
        /// </summary>
        public HasPendingCheckpointResponse PersonalInformationCheckpointData { get; set; }
        public HasPendingCheckpointResponse PersonalContactCheckpointData { get; set; }
        public HasPendingCheckpointResponse WorkContactCheckpointData { get; set; }
        public bool HasLegacyWorkflows { get; set; }
        public EmployeeProcessFlowByWorkflowTypeResponse PersonalInformationProcessData { get; set; }
        public EmployeeProcessFlowByWorkflowTypeResponse PersonalContactProcessData { get; set; }
        public EmployeeProcessFlowByWorkflowTypeResponse WorkContactProcessData { get; set; }
    }
}
