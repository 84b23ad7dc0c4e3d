/*
 * Distance units; Any is 0 and so the default value.
 */
namespace DralaVan.Modules.Expense.Models
{
    public enum DistanceUnit
    {
        Any, km, mile
    }
}
