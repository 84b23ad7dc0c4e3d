/*
 * Refit interface for the mobile HR service's task and notification endpoints. Refit fills each
 * {placeholder} in a route from the parameter of the same name and makes the HTTP call. The task
 * and notification lists are paged, with page defaulting to 1, and some routes are offered in both
 * IObservable and Task forms. Completing a task, fetching its details and acknowledging a document
 * return the raw HttpResponseMessage, so callers must check the status and read or deserialize the
 * content themselves.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Shared.Models.TasksAndNotifications;
using Refit;
using System.Net.Http;

namespace DralaVan.Modules.TasksAndNotifications.Services;

public interface ITasksAndNotifications
{
    [Get("/mobilehrservice/api/v3/clients/{clientId}/employees/{employeeId}/tasksList?page={page}")]
    IObservable<List<EmployeeTask>> GetEmployeeTasks(int clientId, long employeeId, int page = 1);

    [Get("/mobilehrservice/api/v3/clients/{clientId}/employees/{employeeId}/tasksList?page={page}")]
    Task<List<EmployeeTask>> GetEmployeeTasksAsync(int clientId, long employeeId, int page = 1);

    [Get("/mobilehrservice/api/v1/clients/{clientId}/employees/{employeeId}/workflowDetails/{correlationId}")]
    Task<List<EmployeeTask>> GetWorkflowDetails(int clientId, long employeeId, Guid correlationId);

    /// <summary>
    /// TaskActionBody matches no route placeholder, so Refit sends it as the serialized POST body;
    /// the path also repeats the task type that the body carries.
    /// </summary>
    [Post("/mobilehrservice/api/v1/company/{companyId}/clients/{clientId}/employees/{employeeUid}/task/{taskGuid}/tasktype/{taskType}")]
    Task<HttpResponseMessage> CompleteTask(int companyId, int clientId, long employeeUid, Guid taskGuid, string taskType, TaskActionBody tab);

    [Get("/mobilehrservice/api/v1/company/{companyId}/clients/{clientId}/employees/{employeeUId}/taskdetails/{taskGuid}/tasktype/{taskType}")]
    Task<HttpResponseMessage> GetTaskDetails(int companyId, int clientId, long employeeUid, Guid taskGuid, string taskType);

    [Get("/mobilehrservice/api/v2/company/{companyId}/clients/{clientId}/employees/{employeeUId}/taskdetails/{taskGuid}/tasktype/{taskType}/eventId/{eventId}")]
    Task<HttpResponseMessage> GetTaskDetailsWithEventID(int companyId, int clientId, long employeeUid, Guid taskGuid, string taskType, int eventId);

    [Post("/mobilehrservice/api/v3/acknowledgedocument")]
    Task<HttpResponseMessage> AcknowledgeDocument(AcknowledgeDocumentRequestModel acknowledgeOrSignActionModel);

    /// <summary>
    /// Unlike the Task variant below, this route takes no page parameter.
    /// </summary>
    [Get("/mobilehrservice/api/v1/clients/{clientId}/employees/{employeeId}/notificationsList")]
    IObservable<List<EmployeeNotification>> GetEmployeeNotifications(int clientId, long employeeId);

    [Get("/mobilehrservice/api/v1/clients/{clientId}/employees/{employeeId}/notificationsList?page={page}")]
    Task<List<EmployeeNotification>> GetEmployeeNotificationsAsync(int clientId, long employeeId, int page = 1);
}
