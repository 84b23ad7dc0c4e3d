/*
 * Carries a client id and an employee id with that employee's punch pairs, which are typed from
 * the shared TimeSheet models.
 */
using DralaVan.Shared.Models.TimeSheet;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Models
{
    public class EmployeeEditPunchModel
    {
        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }

        public List<PunchPair> EmployeePunchPairs { get; set; }
    }
}
