/*
 * Refit-style HTTP contract that reads an employee's work schedule and calendar events, each
 * addressed by a client id and an employee id placed into the route.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaVan.Modules.TimeOff.Models;
using Refit;
using System.Reactive.Linq;
using System;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Services
{
    public interface ICalendarService
    {
        /// <summary>
        /// Returns a Task rather than an IObservable; ITimeOff.GetWorkSchedule targets the same
        /// route.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/client/{clientId}/employee/{employeeId}/schedule")]
        public Task<List<ScheduleModel>> GetWorkScheduleObservable(int clientId, long employeeId);

        /// <summary>
        /// Same route as the Task overload below; this form yields an observable that callers can
        /// compose with Rx operators.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/calendar/clients/{clientId}/employees/{employeeId}")]
        IObservable<List<UserCalendarEventModel>> GetUserCalendarEventsObservable(int clientId, long employeeId);
        [Get("/mobiletimeservice/api/v2/calendar/clients/{clientId}/employees/{employeeId}")]
        Task<List<UserCalendarEventModel>> GetUserCalendarEvents(int clientId, long employeeId);
    }
}
