namespace DralaVan.Shared.Data.Models
{
    /// <summary>
    /// Common columns of the local database tables.
    /// </summary>
    public class BaseDataModel : IBaseDataModel
    {
        public int Id { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsSynced { get; set; }
        public int SyncAttempts { get; set; }
        public string CreatedDate { get; set; }
        public string UpdatedDate { get; set; }
    }
}
