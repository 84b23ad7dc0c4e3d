/*
 * Summarizes time card approval state for the current and previous pay periods: whether each needs
 * approval or has exceptions, the checkbox text, and each period's list of approvals.
 */
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeCard
{
    public class TimeCardApprovalSummary
    {
        public bool ShowApproveTimeCard { get; set; }
        public bool CurrentTimeCardNeedsApproval { get; set; }
        public bool PreviousTimeCardNeedsApproval { get; set; }
        public bool CurrentTimeCardHasExceptions { get; set; }
        public bool PreviousTimeCardHasExceptions { get; set; }
        public string ApprovalCheckboxVerbiage { get; set; }
        public List<TimeCardApprovalResponse> CurrenTimeCardApprovals { get; set; }
        public List<TimeCardApprovalResponse> PreviousTimeCardApprovals { get; set; }
    }
}
