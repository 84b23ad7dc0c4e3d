/*
 * Criteria for querying time-off requests: a set of statuses, a date range with its filter kind,
 * sort order, paging, employee name text, and lists of department, pay group, manager and type
 * ids.
 */
using DralaVan.Modules.TimeOff.Enums;

namespace DralaVan.Modules.TimeOff.Models
{
    public class TimeOffRequestQueryFilter
    {
        public IEnumerable<TimeOffRequestStatusType> Status { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public Guid? TimeOffRequestId { get; set; }
        public DateFilterType DateFilter { get; set; }
        public TimeOffSortType SortType { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// Paging is on unless a caller turns it off, and IsAutoCancel starts false.
        /// </summary>
        public bool isPageEnabled { get; set; } = true;
        public bool IsAutoCancel { get; set; } = false;
        public string EmployeeName { get; set; }
        public IEnumerable<long> DepartmentUids { get; set; }
        public IEnumerable<long> PayGroupUids { get; set; }
        public IEnumerable<long> ManagerUids { get; set; }
        public IEnumerable<Guid> TimeOffTypeIds { get; set; }
    }
}
