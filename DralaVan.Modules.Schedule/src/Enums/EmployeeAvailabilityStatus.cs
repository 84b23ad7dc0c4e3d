/*
 * Two-value availability status; Available is the zero default value.
 */
#nullable disable
namespace DralaVan.Modules.Schedule.Enums
{
    public enum EmployeeAvailabilityStatus
    {
        Available,
        NotAvailable,
    }
}
