/*
 * Schedule entry categories, numbered explicitly from time off to open shifts.
 */
#nullable disable
namespace DralaVan.Modules.Schedule.Enums;

public enum ScheduleFilter
{
    TimeOff = 0,
    UpcomingPayday = 1,
    Shifts = 2,
    Holidays = 3,
    OpenShifts = 4,
}
