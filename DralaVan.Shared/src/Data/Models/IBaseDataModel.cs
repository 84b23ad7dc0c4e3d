/*
 * Declares the sync bookkeeping shared by stored records: delete and sync flags, an attempt count,
 * and dates held as strings.
 */
namespace DralaVan.Shared.Data.Models
{
    public interface IBaseDataModel
    {
        bool IsDeleted { get; set; }
        bool IsSynced { get; set; }
        int SyncAttempts { get; set; }
        string CreatedDate { get; set; }
        string UpdatedDate { get; set; }
    }
}
