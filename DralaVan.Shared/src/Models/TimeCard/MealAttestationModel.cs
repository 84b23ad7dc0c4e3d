/*
 * Local SQLite row that stores one meal attestation string under an auto-increment key.
 */
using DralaVan.Shared.Data.Models;
using SQLite;

namespace DralaVan.Shared.Models.TimeCard
{
    public class MealAttestationModel : BaseDataModel
    {
        [PrimaryKey, AutoIncrement]
        public new int Id {get;set;}
        public string MealAttestation {get;set;}
    }
}
