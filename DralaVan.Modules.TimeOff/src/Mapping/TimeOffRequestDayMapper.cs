/*
 * Copies a request day field for field into the day shape used for accrual work; Hours is passed
 * through, not derived from StartTime and EndTime.
 */
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.Interfaces;
namespace DralaVan.Modules.TimeOff.Mapping;

public class TimeOffRequestDayMapper : IMapper<TimeOffRequestDay, TimeOffRequestDayForAccruals>
{
    public TimeOffRequestDayMapper()
    {
    }

    public TimeOffRequestDayForAccruals Map(TimeOffRequestDay from)
    {
        return new TimeOffRequestDayForAccruals
        {
            Date = from.Date,
            StartTime = from.StartTime,
            EndTime = from.EndTime,
            Hours = from.Hours,
            IsPartial = from.IsPartial
        };
    }

}
