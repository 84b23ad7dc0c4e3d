/*
 * Pairs a client id and an employee id with a list of shared PunchData punches. The list has no
 * initializer, so it starts null.
 */
using DralaVan.Shared.Models.TimeCard;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Models
{
    public class EmployeePunchesRequest
    {
        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }

        public List<PunchData> EmployeePunches { get; set; }
    }
}
