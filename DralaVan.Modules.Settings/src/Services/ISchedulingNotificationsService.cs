using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Modules.Settings.Models;
using Refit;
namespace DralaVan.Modules.Settings.Services
{
    /// <summary>
    /// Both calls return the raw HttpResponseMessage, so Refit does not throw on an error status.
    /// Callers must check it.
    /// </summary>
    public interface ISchedulingNotificationsService
    {
        /// <summary>
        /// Every flag is sent, so unset ones go out as false and the minutes value as 0.
        /// </summary>
        [Post("/paycorschedulingwrapper/employees/performnotificationpreferences")]
        Task<HttpResponseMessage> UpdateSchedulingNotificationPreferences([Body(BodySerializationMethod.Serialized)] SchedulingNotificationPreferencesModel model);
        /// <summary>
        /// Returns the status of a FeatureFlag for a specific company
        /// </summary>
        /// <param name="clientId">a valid client id</param>
        /// <param name="featureFlagName">Name of the feature flag you wish to check</param>
        [Get("/timeFeatureFlagService/Feature/{clientId}/{featureFlagName}")]
        Task<HttpResponseMessage> getFeatureFlag(int clientId, string featureFlagName);
    }
}
