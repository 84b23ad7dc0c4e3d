using DralaVan.Shared.Config;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using Newtonsoft.Json;

namespace DralaVan.Shared.Data.Tables
{
    /// <summary>
    /// The user's dashboard features (order and visibility), one row per user (UserName) for the
    /// client it was saved for. Features are kept as JSON text in the FeaturesBlobbed column.
    /// </summary>
    public class FeatureDb : IFeatureDb
    {
        private readonly LocalDb _db;

        public FeatureDb(LocalDb db)
        {
            _db = db;
        }

        /// <returns>The stored row of the user and client and false, or a new row holding the default features and true.</returns>
        public async Task<(UserFeaturesDataModel, bool)> GetUserFeaturesOrDefault(string userId, int clientId)
        {
            var row = await _db.Database.Table<UserFeaturesDataModel>().Where(u => u.UserName == userId && u.ClientId == clientId).FirstOrDefaultAsync();
            if (row != null)
            {
                row.Features = row.FeaturesBlobbed == null ? null : JsonConvert.DeserializeObject<List<AppFeatureDisplay>>(row.FeaturesBlobbed);
                return (row, false);
            }

            return (new UserFeaturesDataModel
            {
                UserName = userId,
                ClientId = clientId,
                Features = AppConstants.DefaultAppFeatures?.ToList() ?? new List<AppFeatureDisplay>()
            }, true);
        }

        public async Task SaveOrUpdateUserFeatures(string userId, int clientId, List<AppFeatureDisplay> features)
        {
            var now = DateTime.UtcNow.ToString("o");
            var row = await _db.Database.FindAsync<UserFeaturesDataModel>(userId) ?? new UserFeaturesDataModel { CreatedDate = now };
            row.UserName = userId;
            row.ClientId = clientId;
            row.Features = features;
            row.FeaturesBlobbed = JsonConvert.SerializeObject(features);
            row.UpdatedDate = now;
            await _db.Database.InsertOrReplaceAsync(row);
        }

        public Task<int> DeleteUserFeatures(string userId, int clientId) =>
            _db.Database.Table<UserFeaturesDataModel>().DeleteAsync(u => u.UserName == userId && u.ClientId == clientId);
    }

    /// <summary>
    /// Punches taken offline, kept until they are sent.
    /// </summary>
    public class PunchDb : IPunchDb
    {
        public const string PendingStatus = "Pending";
        public const string FailedStatus = "Failed";
        public const string SyncedStatus = "Synced";

        private readonly LocalDb _db;

        public PunchDb(LocalDb db)
        {
            _db = db;
        }

        public Task<OfflinePunch> GetPunchByIdAsync(int id) =>
            _db.Database.Table<OfflinePunch>().Where(p => p.Id == id).FirstOrDefaultAsync();

        /// <summary>Inserts a new punch (Id 0) or updates a stored one.</summary>
        public Task<int> SavePunchAsync(OfflinePunch punch)
        {
            var now = DateTime.UtcNow.ToString("o");
            punch.UpdatedDate = now;
            if (punch.Id != 0)
                return _db.Database.UpdateAsync(punch);
            punch.CreatedDate = now;
            return _db.Database.InsertAsync(punch);
        }

        public Task<int> DeletePunchAsync(OfflinePunch punch) => _db.Database.DeleteAsync(punch);

        public Task<OfflinePunch> GetLastPunchAsync(string empId) =>
            _db.Database.Table<OfflinePunch>().Where(p => p.EmployeeId == empId).OrderByDescending(p => p.Id).FirstOrDefaultAsync();

        /// <summary>The employee's punches not yet sent, oldest first.</summary>
        public Task<List<OfflinePunch>> GetPunchesToSync(string empId) =>
            _db.Database.Table<OfflinePunch>().Where(p => p.EmployeeId == empId && !p.IsSynced && !p.IsDeleted).OrderBy(p => p.Id).ToListAsync();

        /// <summary>
        /// Marks each punch the server accepted as synced, and counts an attempt on each it refused.
        /// </summary>
        public async Task<bool> UpdatedSyncedPunches(List<OfflinePunchResponse> punchResponses)
        {
            foreach (var response in punchResponses ?? new())
            {
                var punch = await GetPunchByIdAsync(response.Id);
                if (punch == null) continue;
                punch.SyncAttempts++;
                punch.IsSynced = response.IsSyncSuccessful;
                punch.Status = response.IsSyncSuccessful ? SyncedStatus : FailedStatus;
                punch.UpdatedDate = DateTime.UtcNow.ToString("o");
                await _db.Database.UpdateAsync(punch);
            }
            return true;
        }

        public async Task<bool> UpdateAllPunchesToFailed(List<OfflinePunch> punches)
        {
            foreach (var punch in punches ?? new())
            {
                punch.SyncAttempts++;
                punch.Status = FailedStatus;
                punch.UpdatedDate = DateTime.UtcNow.ToString("o");
                await _db.Database.UpdateAsync(punch);
            }
            return true;
        }
    }

    /// <summary>
    /// The last meal attestation answer given on this device.
    /// </summary>
    public class MealAttestationDb : IMealAttestationDb
    {
        private readonly LocalDb _db;

        public MealAttestationDb(LocalDb db)
        {
            _db = db;
        }

        public Task<int> DeleteAllMealAttestationsAsync() => _db.Database.DeleteAllAsync<MealAttestationModel>();

        public Task<MealAttestationModel> GetLastMealAttestationAsync() =>
            _db.Database.Table<MealAttestationModel>().OrderByDescending(m => m.Id).FirstOrDefaultAsync();

        /// <summary>
        /// Keeps the dates the caller wrote (MealAttestationViewModel reads UpdatedDate back in its
        /// own format); only a row without them gets the current time.
        /// </summary>
        public Task<int> InsertMealAttestationAsync(MealAttestationModel mealAttestation)
        {
            mealAttestation.CreatedDate ??= DateTime.UtcNow.ToString("o");
            mealAttestation.UpdatedDate ??= mealAttestation.CreatedDate;
            return _db.Database.InsertAsync(mealAttestation);
        }
    }
}
