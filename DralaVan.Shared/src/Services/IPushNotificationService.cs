/*
 * Refit calls for device registration and notification preferences on the infrastructure service,
 * each returning the raw response for the caller to check.
 */
using DralaVan.Shared.Models;
using Refit;

namespace DralaVan.Shared.Services
{
    public interface IPushNotificationService
    {
        [Post("/mobileinfrastructureservice/api/Registration/v2_2/CreateorUpdateDeviceRegistration")]
        Task<HttpResponseMessage> CreateorUpdateDeviceRegistration([Body(BodySerializationMethod.Serialized)] DeviceRegistration model);

        /// <summary>
        /// Neither argument appears in the route, so Refit sends userId and turnOnNotifications as
        /// query-string values.
        /// </summary>
        [Post("/mobileinfrastructureservice/api/Registration/v2_2/UpdateNotificationPreferences")]
        Task<HttpResponseMessage> UpdateNotificationPreferences(string userId, bool turnOnNotifications);

        /// <summary>
        /// Only the language varies; action=6 is fixed in the route.
        /// </summary>
        [Get("/mobileinfrastructureservice/api/Registration/v2_2/GetNotificationPreferences?language={language}&action=6")]
        Task<HttpResponseMessage> GetNotificationPreferences(string language);

        [Post("/mobileinfrastructureservice/api/Registration/v2_2/UpdateNotificationPreferencesByMessageName?userId={userId}&messageName={messageName}&turnNotificationOn={turnOnNotification}")]
        Task<HttpResponseMessage> UpdateNotificationPreferencesByMessageName(string userId, string messageName, bool turnOnNotification);
    }
}
