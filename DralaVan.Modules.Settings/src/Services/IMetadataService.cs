/*
 * Refit client that POSTs a FeedbackModel as the body and returns the raw response for the caller
 * to check.
 */
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Modules.Settings.Models;
using Refit;

namespace DralaVan.Modules.Settings.Services
{
    public interface IMetadataService
    {
        [Post("/mobileMetadataService/api/v1/submitfeedback")]
        Task<HttpResponseMessage> Submitfeedback([Body] FeedbackModel request);
    }
}
