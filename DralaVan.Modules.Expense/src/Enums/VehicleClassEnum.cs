/*
 * Three vehicle class choices, numbered 0 to 2 in declaration order.
 */
namespace DralaVan.Modules.Expense.Enums
{
    public enum VehicleClassEnum
    {
        Economy, Fullsize, Midsize,
    }
}
