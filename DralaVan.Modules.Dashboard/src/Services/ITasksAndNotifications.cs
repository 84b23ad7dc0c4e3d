/*
 * Declares a Refit GET client that returns one page of an employee's tasks as an observable list.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Models.TasksAndNotifications;
using Refit;
using System.Reactive;

namespace DralaVan.Modules.Dashboard.Services
{
    public interface ITasksAndNotifications
    {
        /// <summary>
        /// clientId and employeeId fill path segments, and callers omitting page request page 1.
        /// </summary>
        [Get("/mobilehrservice/api/v3/clients/{clientId}/employees/{employeeId}/tasksList?page={page}")]
        IObservable<List<EmployeeTask>> GetEmployeeTasks(int clientId, long employeeId, int page = 1);
    }
}
