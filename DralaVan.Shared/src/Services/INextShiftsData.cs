/*
 * Refit call for shifts in a date range; clientId, absent from the route, is sent as a
 * query-string value.
 */
using DralaVan.Shared.Models.Schedule;
using Refit;

namespace DralaVan.Shared.Services;

public interface INextShiftsData
{
    [Get("/paycorschedulingwrapper/Schedule/myschedulefordaterange?filter=startAt:{startAt};endAt:{endAt};showShiftRequests:true")]
    IObservable<NextShiftsData> GetNextShiftsData(int clientId, string startAt, string endAt);
}
