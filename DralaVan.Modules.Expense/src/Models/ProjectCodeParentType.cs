/*
 * Project code parent kinds with explicit values; Unknown 0 is default.
 */
namespace DralaVan.Modules.Expense.Models
{
    public enum ProjectCodeParentType
    {
        Unknown = 0,
        Organization = 1,
        ProjectCode = 2
    }
}
