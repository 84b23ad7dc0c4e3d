/*
 * One benefit election from the summary JSON, together with display fields that the benefits list
 * fills in afterwards. The JSON-mapped members carry the plan, type, dates, deduction amount or
 * percentage and contribution type. IsCurrentElection decides whether the election goes into the
 * current list or the upcoming list.
 */
using Newtonsoft.Json;
using System;

namespace DralaVan.Modules.PerformBenefits.Models
{
    public class BenefitsModel
    {
        [JsonProperty("benefitElectionId")]
        public string BenefitElectionID { get; set; }

        [JsonProperty("isWaivedBenefit")]
        public bool IsWaivedBenefit { get; set; }

        [JsonProperty("isCurrentElection")]
        public bool IsCurrentElection { get; set; }

        /// <summary>
        /// Nullable, and a missing value is shown as 0 when formatted.
        /// </summary>
        [JsonProperty("employeeDeductionAmount")]
        public double? EmployeeDeductionAmount { get; set; }

        [JsonProperty("effectiveDate")]
        public DateTime EffectiveDate { get; set; }

        [JsonProperty("deductionEffectiveDate")]
        public DateTime? DeductionEffectiveDate { get; set; }

        [JsonProperty("planType")]
        public string PlanType { get; set; }

        [JsonProperty("planName")]
        public string PlanName { get; set; }

        [JsonProperty("benefitType")]
        public string BenefitType { get; set; }

        [JsonProperty("planSubType")]
        public string PlanSubType { get; set; }

        /// <summary>
        /// These four display fields have no JsonProperty name; the benefits view model sets them
        /// while it builds its list.
        /// </summary>
        public string FormattedEmployeeDeductionAmount { get; set; }
        public bool ChevronVisibility { get; set; }
        public string FormattedEffectiveDate { get; set; }
        public bool EffectiveDateVisibility { get; set; }

        [JsonProperty("contributionType")]
        public string ContributionType { get; set; }

        /// <summary>
        /// Shown instead of the amount only when ContributionType contains "percentage".
        /// </summary>
        [JsonProperty("employeePercent")]
        public double? EmployeePercent { get; set; }

        [JsonProperty("isPendingEOI")]
        public bool IsPendingEOI { get; set; }
    }
}
