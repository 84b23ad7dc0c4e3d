/*
 * Refit client declaration for sending scheduling notification preferences; the shared Headers
 * attribute attaches authorization, transfer-encoding and cookie headers to requests.
 */
using DralaVan.Modules.Settings.Models;
using DralaVan.Shared.Models.Constants;
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.Settings.Services
{
    [Headers(HeaderConstants.Authorization, HeaderConstants.TransferEncoding, HeaderConstants.Cookie)]
    public partial interface ISchedulingNotificationsService
    {
        /// <summary>
        /// Posts the whole preferences model as the body; returning HttpResponseMessage leaves
        /// status checking and any content reading to the caller.
        /// </summary>
        [Post("/scheduling/updateSchedulingNotificationPreferences")]
        Task<HttpResponseMessage> UpdateSchedulingNotificationPreferences([Body] SchedulingNotificationPreferencesModel model);
    }
}
