/*
 * Declares asynchronous storage for offline punches: lookup by id or by an employee's latest
 * punch, save and delete, and sync bookkeeping.
 */
using DralaVan.Shared.Models.TimeCard;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DralaVan.Shared.Data.Tables
{
    public interface IPunchDb
    {
        public Task<OfflinePunch> GetPunchByIdAsync(int id);

        public Task<int> SavePunchAsync(OfflinePunch punch);

        public Task<int> DeletePunchAsync(OfflinePunch punch);

        public Task<OfflinePunch> GetLastPunchAsync(string empId);

        /// <summary>
        /// The list returned here has the same element type that UpdateAllPunchesToFailed takes, so
        /// the same batch can be passed back to it.
        /// </summary>
        public Task<List<OfflinePunch>> GetPunchesToSync(string empId);

        public Task<bool> UpdatedSyncedPunches(List<OfflinePunchResponse> punchResponses);

        public Task<bool> UpdateAllPunchesToFailed(List<OfflinePunch> punches);
    }
}
