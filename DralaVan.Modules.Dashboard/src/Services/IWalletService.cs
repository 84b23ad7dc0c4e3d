/*
 * Refit contract requesting QuaviVo redirect information; the raw HTTP response leaves status and
 * body handling to callers.
 */
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Shared.Models.Pay;
using Refit;

namespace DralaVan.Modules.Dashboard.Services;

public interface IWalletService
{
    [Post("/mobileinfrastructureservice/api/v4/GetQuaviVoRedirectInformation")]
    IObservable<HttpResponseMessage> GetQuaviVoInformation([Body] QuaviVoRequestModel requestModel);
    
    /// <summary>
    /// Same request as above, exposed as a Task for callers that await it.
    /// </summary>
    [Post("/mobileinfrastructureservice/api/v4/GetQuaviVoRedirectInformation")]
    Task<HttpResponseMessage> GetQuaviVoInformationTask([Body] QuaviVoRequestModel requestModel);
}
