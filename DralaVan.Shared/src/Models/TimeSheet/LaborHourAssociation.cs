/*
 * Ties an hour to one labor category item for an employee, with the item's name for display.
 */
namespace DralaVan.Shared.Models.TimeSheet
{
    public class LaborHourAssociation
    {
        public string LaborCategoryId { get; set; }

        public string LaborCategoryItemId { get; set; }

        public string LaborCategoryItemName { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
    }
}
