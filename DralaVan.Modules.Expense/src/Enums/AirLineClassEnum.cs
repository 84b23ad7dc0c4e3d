/*
 * Three airline class choices, numbered 0 to 2 in declaration order.
 */
namespace DralaVan.Modules.Expense.Enums
{
    public enum AirLineClassEnum
    {
        Economy, FirstClass, BusinessClass,
    }
}
