/*
 * Builds a pay-period review from a time-insights employee record by copying only the employee id,
 * first and last name, and client id; other review fields stay unset.
 */
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models.TimeCard;
namespace DralaVan.Modules.TimeCard.Mapping
{
    public class TimeInsightsEmployeesMapper : IMapper<TimeInsightsEmployees, EmployeePayPeriodReview>
    {
        public TimeInsightsEmployeesMapper()
        {
        }

        public EmployeePayPeriodReview Map(TimeInsightsEmployees from) => new EmployeePayPeriodReview
        {
            EmployeeUId = from.EmployeeUid,
            FirstName = from.FirstName,
            LastName = from.LastName,
            ClientId = from.ClientId
        };
    }
}
