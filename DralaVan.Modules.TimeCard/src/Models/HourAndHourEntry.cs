/*
 * Bundles one employee's hour records and hour entries under a client id and an employee id. Both
 * lists start null.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Models
{
    public class HourAndHourEntry
    {
        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
        
        public List<HourTimecard> Hours { get; set; }

        public List<HourEntry> HourEntries { get; set; }
    }
}
