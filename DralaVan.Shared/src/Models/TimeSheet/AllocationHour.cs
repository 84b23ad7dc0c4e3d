/*
 * Represents one hour inside a time allocation. Every identifier, date and total is held as a
 * string rather than as the typed values Hour uses, so any value moving between the two types must
 * be parsed or formatted.
 */
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class AllocationHour
    {
        public int ClientId { get; set; }

        public string EmployeeUid { get; set; }

        public string DepartmentUid { get; set; }

        public string EarningCodeUid { get; set; }

        public string StartDateTime { get; set; }

        public string DisplayDate { get; set; }

        public bool CanBeProcessed { get; set; }

        public bool IsEdited { get; set; }

        public bool DisplayHhMm { get; set; }

        public int Status { get; set; }

        public string Total { get; set; }

        public string TotalString { get; set; }

        /// <summary>
        /// Holds the linked hour ids as strings, while Hour holds the same list as Guid values.
        /// </summary>
        public List<string> AllocationAssociatedHourIds { get; set; }

        public List<LaborHourAssociation> LaborHourAssociations { get; set; }

        public string HourId { get; set; }

        public string EndDateTime { get; set; }
    }
}
