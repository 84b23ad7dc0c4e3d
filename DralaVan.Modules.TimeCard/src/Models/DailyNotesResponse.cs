/*
 * Groups a list of daily notes under one client id and one employee id.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Models
{
    public class DailyNotesResponse
    {
        public long ClientId { get; set; }
        public long EmployeeUid { get; set; }
        /// <summary>
        /// No initializer is set, so this list starts null.
        /// </summary>
        public List<DailyNote> EmployeeDailyNotes { get; set; }
    }
}
