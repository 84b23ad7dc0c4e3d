/*
 * Declares async storage of one user's feature list per user id and client id: read paired with a
 * flag, save or update from display items, and delete returning an int.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaVan.Shared.Config;
using DralaVan.Shared.Models;

namespace DralaVan.Shared.Data.Tables
{
    public interface IFeatureDb
    {
        Task<(UserFeaturesDataModel, bool)> GetUserFeaturesOrDefault(string userId, int clientId);
        Task SaveOrUpdateUserFeatures(string userId, int clientId, List<AppFeatureDisplay> features);
        Task<int> DeleteUserFeatures(string userId, int clientId);
    }
}
