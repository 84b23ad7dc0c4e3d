/*
 * Declares asynchronous storage for meal attestation records: delete them all, read the latest one
 * and insert one, with MealAttestationModel as the record type.
 */
using DralaVan.Shared.Models.TimeCard;
using System.Threading.Tasks;

namespace DralaVan.Shared.Data.Tables
{
    public interface IMealAttestationDb
    {
        public Task<int> DeleteAllMealAttestationsAsync();
        public Task<MealAttestationModel> GetLastMealAttestationAsync();
        public Task<int> InsertMealAttestationAsync(MealAttestationModel mealAttestation);
    }
}
