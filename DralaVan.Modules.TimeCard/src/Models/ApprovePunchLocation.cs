/*
 * Plain property bag naming an employee, a client, an optional punch id and the punch time.
 */
using System;

namespace DralaVan.Modules.TimeCard.Models
{
    public class ApprovePunchLocation
    {
        public long EmployeeUid { get; set; }

        public int ClientId { get; set; }

        public Guid? PunchId { get; set; }

        public DateTime PunchTime { get; set; }
    }
}
