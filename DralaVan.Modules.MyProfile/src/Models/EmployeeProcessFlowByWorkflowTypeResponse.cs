/*
 * Reports whether an active workflow of a given type exists, with its tracking location and its
 * nullable instance id.
 */
using System;
namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeeProcessFlowByWorkflowTypeResponse
    {
        public bool activeWorkflowExists { get; set; }
        public string workflowType { get; set; }
        public string trackingCenterLocation { get; set; }
        public Guid? workflowInstanceId { get; set; }
    }
}
