/*
 * Holds one schedule slot's start and end, its total work hours, its Times and Hours strings, and
 * whether time off affects it.
 */
namespace DralaVan.Modules.TimeOff.Models
{
    public class ScheduleInfo
    {
        public bool IsImpactedByTimeOff { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public decimal TotalWorkHours { get; set; }

        public string? Times { get; set; }

        public string? Hours { get; set; }
    }
}
