/*
 * Copies one per-day request count into OverlappingTimeOffDetails, keeping the date and count
 * unchanged, one result for each input.
 */
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.Interfaces;
namespace DralaVan.Modules.TimeOff.Mapping;

public class TimeOffRequestCalendarCountMapper : IMapper<TimeOffRequestCalendarDayCount, OverlappingTimeOffDetails>
{
    public TimeOffRequestCalendarCountMapper()
    {
    }

    public OverlappingTimeOffDetails Map(TimeOffRequestCalendarDayCount from)
    {
        return new OverlappingTimeOffDetails
        {
            Date = from.Date,
            Count = from.Count
        };
    }
}
