/*
 * Refit generates the HTTP client for this interface, and the interface-level Headers attribute
 * adds the authorization, transfer-encoding and cookie headers named in HeaderConstants.
 */
using DralaVan.Modules.Settings.Models;
using DralaVan.Shared.Models.Constants;
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.Settings.Services
{
    [Headers(HeaderConstants.Authorization, HeaderConstants.TransferEncoding, HeaderConstants.Cookie)]
    public partial interface IMetadataService
    {
        /// <summary>
        /// The model is serialized as the request body, and the raw response is returned, so
        /// callers must check the status.
        /// </summary>
        [Post("/metadata/submitfeedback")]
        Task<HttpResponseMessage> Submitfeedback([Body] FeedbackModel request);
    }
}
