/*
 * One request day: date, optional start and end time, hours and an optional partial flag.
 */
namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffRequestDayForAccruals {
        public DateTime Date { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public decimal Hours { get; set; }
        public bool? IsPartial { get; set; }
    }
}
