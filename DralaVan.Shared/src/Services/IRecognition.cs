/*
 * Refit calls for a recognition auth token, an employee profile and a paged recognition list,
 * keyed by client id and employee UID.
 */
using DralaVan.Shared.Models.Recognition;
using Refit;

namespace DralaVan.Shared.Services;

public interface IRecognition
{
    [Get("/mobilerecognitionservice/api/v1/token/client/{clientId}/employee/{employeeUid}/getauthtoken")]
    Task<HttpResponseMessage> GetAuthTokenAsync(int clientId, long employeeUid);

    [Get("/mobilerecognitionservice/api/v1/employees/employeeprofile/{clientId}/{employeeUid}")]
    Task<HttpResponseMessage> GetEmployeeProfile(int clientId, long employeeUid);

    /// <summary>
    /// All four arguments become query-string values; by default the first page is limit 50, offset
    /// 0, and a null recipient or user_context is left out of the query.
    /// </summary>
    [Get("/mobilerecognitionservice/api/v1/recognitions/getrecognitions")]
    IObservable<RecognitionPaginatedResult<RecognitionModel>> GetAllRecognitions(
    int limit = 50,
    int offset = 0,
    int? recipient = null,
    int? user_context = null);
}
