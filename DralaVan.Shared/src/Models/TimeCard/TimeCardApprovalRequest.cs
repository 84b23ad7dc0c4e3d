/*
 * Carries the client, employee and date range of a time card approval; both dates are strings that
 * default to empty.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.TimeCard
{
    public class TimeCardApprovalRequest
    {
        public int ClientId { get; set; }
        public long EmployeeUid { get; set; }
        public string StartDate { get; set; } = "";
        public string EndDate { get; set; } = "";
    }
}
