/*
 * Holds per-pay-period employee counts: the total, then how many employees have critical or
 * non-critical exceptions, approved time cards, missed punch requests, geolocation-restricted time
 * cards and time off requests, alongside one employee identifier.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.Json.Serialization;

namespace DralaVan.Shared.Models.TimeCard
{
    public class PayPeriodInsightsSummary
    {
        public long DefaultEmployeeUId { get; set; }
        public int EmployeesCountTotal { get; set; }
        public int EmployeesCountWithCriticalExceptions { get; set; }
        public int EmployeesCountWithNonCriticalExceptions { get; set; }

        public int EmployeesCountWithIsTimeCardApproved { get; set; }

        public int EmployeesCountWithMissedPunchRequests { get; set; }
        public int EmployeesCountWithTimeCardsWithGeoLocationRestrictions { get; set; }
        public int EmployeesCountWithTimeOffRequests { get; set; }
    }
}
