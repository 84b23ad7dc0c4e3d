/*
 * Holds the input for creating an availability entry: a start and end time, an optional employee,
 * text fields, repeat settings and two flags.
 */
using System;

namespace DralaVan.Modules.Schedule.Models
{
	public class AvailabilityCreateModel
	{
        public DateTime StartAt { get; set; }
        public DateTime EndAt { get; set; }
        /// <summary>
        /// Nullable, so an entry can be built without naming an employee.
        /// </summary>
        public Guid? EmployeeId { get; set; }
        public string Title { get; set; }
       public string Notes { get; set; }
        public RepeatModel Repeat { get; set; }
        public bool IsRepeated { get; set; }
		public bool IsCustom { get;set;}

	}
}
