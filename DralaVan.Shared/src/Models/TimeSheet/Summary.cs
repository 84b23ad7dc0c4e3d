/*
 * Models a period summary. Summary splits hours by department and by earning code, and each
 * Department repeats that split in its own EarningTotals. Every total is held both as a double and
 * as display text. Department also carries the list fields of a payroll department.
 */
using DralaVan.Shared.Models.TimeCard;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class EarningTotal
    {
        public string EarningCode { get; set; }

        public double HoursTotal { get; set; }

        public int PayCategorySort { get; set; }

        public string HoursTotalString { get; set; }
    }

    public class Department
    {
        /// <summary>
        /// Typed as object and separate from the long Uid below. Nothing in this class keeps the
        /// two ids in sync.
        /// </summary>
        public object DepartmentUid { get; set; }

        public string CodeDescription { get; set; }

        public double HoursTotal { get; set; }

        public List<EarningTotal> EarningTotals { get; set; }

        public string HoursTotalString { get; set; }

        // A payroll department as the time card screens list it (AddPayItem, punches).
        public long Uid { get; set; }

        public string Code { get; set; }

        public int ClientId { get; set; }

        public string Description { get; set; }

        public bool IsBaseDepartment { get; set; }

        public bool IsSelected { get; set; }
    }

    public class Summary
    {
        public List<Department> Departments { get; set; }

        public List<EarningTotal> EarningTotals { get; set; }

        public double HourTotal { get; set; }

        public string HourTotalString { get; set; }
    }
}
