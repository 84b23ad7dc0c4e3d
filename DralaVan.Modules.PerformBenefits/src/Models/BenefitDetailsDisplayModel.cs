/*
 * Groups what a benefit details screen binds to: property rows, dependents, beneficiaries and
 * resource entries, together with the IsPendingEOI and IsInvestment flags.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.PerformBenefits.Models
{
    public class BenefitDetailsDisplayModel
    {
        public List<BenefitDetailsListItem> BenefitDetailsListItem { get; set; }
        public List<BenefitDetailsDependent> Dependents { get; set; }
        public List<BenefitDetailsBeneficiary> Beneficiaries { get; set; }
        public List<BenefitDetailsResource> Resources { get; set; }
        public bool IsPendingEOI { get; set; }
        public bool IsInvestment { get; set; }
    }
}
