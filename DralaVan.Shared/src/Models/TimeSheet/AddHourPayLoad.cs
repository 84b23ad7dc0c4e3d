/*
 * Describes one block of worked hours to add for an employee: an earning code, an optional
 * department and work location, start and end times, a display date, the total as a number and as
 * text, labor category links, an optional activity type and a note. Hour derives from this class,
 * so an Hour can be passed wherever an AddHourPayLoad is expected.
 */
using DralaVan.Shared.Models.TimeCard;
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class AddHourPayLoad
    {
        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }

        public string EarningCodeUid { get; set; }

        /// <summary>
        /// Null when no department is given; WorkLocationUid and ActivityTypeId are nullable in the
        /// same way.
        /// </summary>
        public long? DepartmentUid { get; set; }

        public long? WorkLocationUid { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime EndDateTime { get; set; }

        public DateTime DisplayDate { get; set; }

        public bool CanBeProcessed { get; set; }

        public bool IsEdited { get; set; }

        public decimal Total { get; set; }

        public string TotalString { get; set; }

        public List<LaborHourAssociation> LaborHourAssociations { get; set; }

        public string ActivityTypeName { get; set; }

        public Guid? ActivityTypeId { get; set; }

        public string Note { get; set; }
    }
}
