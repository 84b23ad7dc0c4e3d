/*
 * Plain property bag for a labor category: its id, client, name, level, and flags for rate,
 * deletion and new additions.
 */
namespace DralaVan.Modules.TimeCard.Models
{
    public class Category
    {
        /// <summary>
        /// Id is a string here, while the association classes hold LaborCategoryId as a Guid, so
        /// callers convert between the two.
        /// </summary>
        public string Id { get; set; }
        public int ClientId { get; set; }
        public string Name { get; set; }
        public bool HasRate { get; set; }
        public int CategoryLevel { get; set; }
        public bool IsDelete { get; set; }
        public bool IsNewAdded { get; set; }
        public string ETag { get; set; }
        public int CategoryItemCount { get; set; }
        public bool HasEmployeeAssignedRate { get; set; }
    }
}
