/*
 * Pairs a list of labor category groups with a list of payroll departments. Both lists start null.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Models
{
    public class LaborCategoriesAndDepartments
    {
        public List<LaborCategoryItemsForEmployee> LaborCategories { get; set; }

        public List<PayrollDepartment> Departments{ get; set; }
    }
}
