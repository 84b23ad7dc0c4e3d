/*
 * Declares a Refit GET client that fetches one NextShiftsData object for a date range.
 */
using System;
using DralaVan.Shared.Models.Schedule;
using Refit;

namespace DralaVan.Modules.Dashboard.Services
{
    public interface INextShiftsData
    {
        /// <summary>
        /// startAt and endAt go inside the single filter value, which also always sets
        /// showShiftRequests to true.
        /// </summary>
        [Get("/paycorschedulingwrapper/Schedule/myschedulefordaterange?filter=startAt:{startAt};endAt:{endAt};showShiftRequests:true")]
        IObservable<NextShiftsData> GetNextShiftsData(int clientId, string startAt, string endAt);
    }
}
