/*
 * Links a punch, by its optional PunchId, to one labor category and one category item for a client
 * and an employee, using Guid ids.
 */
using System;

namespace DralaVan.Modules.TimeCard.Models
{
    public class LaborPunchAssociation
    {
        public Guid Id { get; set; }

        public Guid? PunchId { get; set; }

        public Guid LaborCategoryId { get; set; }

        public Guid LaborCategoryItemId { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
    }
}
