/*
 * Pairs an employee's personal data with its pending-checkpoint workflow status.
 */
namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeePersonalWorkflowModel
    {
        public EmployeePersonalModel EmployeePersonal { get; set; }
        public HasPendingCheckpointResponse Workflow { get; set; }
    }
}
