/*
 * Groups the allocation hours of one employee and department over a start and end time, with the
 * labor category items it applies to, a group id, and the pay period total as a double and as
 * text. Ids and times are strings, as in AllocationHour.
 */
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class TimeAllocation
    {
        public int ClientId { get; set; }

        public string EmployeeUid { get; set; }

        public string DepartmentUid { get; set; }

        public string DepartmentName { get; set; }

        public List<string> JobCategoryItemIds { get; set; }

        public List<TimeAllocationLaborCategory> TimeAllocationLaborCategory { get; set; }

        public string StartDateTime { get; set; }

        public string EndDateTime { get; set; }

        public List<AllocationHour> AllocationHours { get; set; }

        public string GroupId { get; set; }

        public double PayPeriodTotalHours { get; set; }

        public bool DisplayHhMm { get; set; }

        public bool HourAddedFromTimeCard { get; set; }

        public string PayPeriodTotalHoursString { get; set; }
    }
}
