/*
 * Pairs an employee's contact data with its pending-checkpoint workflow status.
 */
namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeeContactWorkflowModel
    {
        public EmployeeContactModel EmployeeContact { get; set; }
        public HasPendingCheckpointResponse Workflow { get; set; }
    }
}
