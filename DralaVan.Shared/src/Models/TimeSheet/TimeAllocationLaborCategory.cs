/*
 * Names one labor category item chosen for a time allocation, with its labor code, client and
 * employee.
 */
namespace DralaVan.Shared.Models.TimeSheet
{
    public class TimeAllocationLaborCategory
    {
        public string LaborCategoryId { get; set; }

        public string LaborCategoryItemId { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }

        public string Name { get; set; }

        public string LaborCode { get; set; }
    }
}
