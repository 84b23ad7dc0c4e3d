/*
 * Links an hour record, by its optional HourId, to one labor category and one category item for a
 * client and an employee.
 */
using System;

namespace DralaVan.Modules.TimeCard.Models
{
    public class LaborHourEntryAssociation
    {
        public Guid Id { get; set; }
        
        public Guid? HourId { get; set; }

        public Guid LaborCategoryId { get; set; }

        public Guid LaborCategoryItemId { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
    }
}
