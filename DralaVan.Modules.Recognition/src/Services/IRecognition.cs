/*
 * Refit interface for the recognition service; Refit builds the HTTP client, filling route and
 * query placeholders from method parameters.
 */
using DralaVan.Modules.Recognition.Models;
using DralaVan.Shared.Models.Recognition;
using Refit;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.Recognition.Services;

public interface IRecognition
{
    [Get("/mobilerecognitionservice/api/v1/badges/getbadges")]
    Task<RecognitionPaginatedResult<Badge>> GetBadges();

    /// <summary>
    /// Returns an observable rather than a Task; searchText and employeeId fill the search and
    /// exclude query values.
    /// </summary>
    [Get("/mobilerecognitionservice/api/v1/employees/searchemployees?search={searchText}&exclude={employeeId}")]
    IObservable<RecognitionPaginatedResult<UserProfile>> GetEmployees(string searchText, int employeeId);

    /// <summary>
    /// The model is serialized as the request body; the raw response is returned so callers must
    /// check its status.
    /// </summary>
    [Post("/mobilerecognitionservice/api/v1/recognitions/createrecognition")]
    Task<HttpResponseMessage> CreateRecognition([Body] PostRecognitionModel recognition);

    [Delete("/mobilerecognitionservice/api/v1/recognitions/deleterecognition/{recognitionId}")]
    Task<HttpResponseMessage> DeleteRecognition(int recognitionId);

    /// <summary>
    /// Parameters not named in the route go into the query string; limit and offset default to 50
    /// and 0.
    /// </summary>
    [Get("/mobilerecognitionservice/api/v1/recognitions/getrecognitions")]
    Task<RecognitionPaginatedResult<RecognitionModel>> GetAllRecognitionsTask(int limit=50, int offset=0, int? recipient=null, int? user_context = null);
}
