/*
 * Body of the election summary response: the current and upcoming deduction totals and the array
 * of elections, bound to properties by name.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.PerformBenefits.Models
{
    public class BenefitsSummary
    {
        public double EmployeeTotalCurrentDeductionAmount { get; set; }
        public double EmployeeTotalUpcomingDeductionAmount { get; set; }
        public BenefitsModel[] BenefitList { get; set; }
    }
}
