/*
 * Ways a location is defined; none is 0, the default.
 */
namespace DralaVan.Modules.Expense.Models
{
    public enum LocDefType
    {
        none,
        address,
        odometer,
        gps
    }
}
