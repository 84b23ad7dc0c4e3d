/*
 * Describes one labor category for a client: its id, name, level and item count, and flags for
 * rates, employee-assigned rates, deletion and newly added state. ETag is typed as object.
 */
namespace DralaVan.Shared.Models.TimeSheet
{
    public class LaborCategoryList
    {
        public string Id { get; set; }

        public int ClientId { get; set; }

        public string Name { get; set; }

        public bool HasRate { get; set; }

        public int CategoryLevel { get; set; }

        public bool IsDelete { get; set; }

        public bool IsNewAdded { get; set; }

        public object ETag { get; set; }

        public int CategoryItemCount { get; set; }

        public bool HasEmployeeAssignedRate { get; set; }
    }
}
