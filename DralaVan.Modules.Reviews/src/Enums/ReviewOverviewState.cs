/*
 * Two overview states; ReviewTypeHelper maps each to display text and a query.
 */
namespace DralaVan.Modules.Reviews.Enums;

public enum ReviewOverviewState
{
    EmployeeInput = 0,
    ManagerInput = 1,
}
