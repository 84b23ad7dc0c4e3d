/*
 * Declares Refit calls for the next pay date and for redirect information; the redirect endpoint
 * has an observable and a Task form that send the same POST with the same body.
 */
using DralaVan.Shared.Models.Pay;
using Refit;

namespace DralaVan.Shared.Services;

public interface INextPayDate
{
    [Get("/mobilepayrollservice/api/v3/NextPayDate/clients/{clientId}/employees/{empUid}")]
    IObservable<NextPayDate> GetNextPayDateObservable(string clientId, string empUid);

    [Post("/mobileinfrastructureservice/api/v4/GetQuaviVoRedirectInformation")]
    IObservable<HttpResponseMessage> GetQuaviVoInformation([Body] QuaviVoRequestModel requestModel);
    
    [Post("/mobileinfrastructureservice/api/v4/GetQuaviVoRedirectInformation")]
    Task<HttpResponseMessage> GetQuaviVoInformationTask([Body] QuaviVoRequestModel requestModel);
}
