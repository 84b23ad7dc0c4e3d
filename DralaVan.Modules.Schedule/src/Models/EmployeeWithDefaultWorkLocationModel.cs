/*
 * Holds an employee's id, first name and last name together with the id and name of their default
 * work location.
 */
using System;

namespace DralaVan.Modules.Schedule.Models
{
	public class EmployeeWithDefaultWorkLocationModel
	{
        public Guid EmployeeId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Guid DefaultWorkLocationId { get; set; }
        public string DefaultWorkLocationName { get; set; }
	}
}
