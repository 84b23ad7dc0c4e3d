/*
 * Seventeen expense category kinds, implicitly numbered 0 to 16 in declaration order, so inserting
 * or reordering members changes their integer values.
 */
namespace DralaVan.Modules.Expense.Enums
{
    public enum CategoryType
    {
        Standard,
        Airfare,
        RentalCar,
        Attendees,
        Hotel,
        AutoMileage,
        CapitalPurchase,
        Rate,
        Option,
        QtyOption,
        Subscription,
        DataField,
        CashEquivalent,
        EmployeeSelector,
        City,
        FixedAmount,
        Gasoline
    }
}
