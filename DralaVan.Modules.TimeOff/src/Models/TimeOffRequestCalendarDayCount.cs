/*
 * Pairs a calendar date with an integer count for that date.
 */
namespace DralaVan.Modules.TimeOff.Models;

public class TimeOffRequestCalendarDayCount {
    public DateTime Date { get; set; }

    public int Count { get; set; }
}
