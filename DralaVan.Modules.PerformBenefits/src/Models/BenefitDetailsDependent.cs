/*
 * Dependent record read from camel-case JSON. Birth and coverage-start dates are parsed into
 * DateTime, and read-only properties format those dates through the shared en-US date helper for
 * display.
 */
using Newtonsoft.Json;
using System;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.PerformBenefits.Models
{
    public class BenefitDetailsDependent
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("middleName")]
        public string MiddleName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("dateOfBirth")]
        public DateTime DateOfBirth { get; set; }

        [JsonProperty("relationship")]
        public string Relationship { get; set; }

        [JsonProperty("existingPatient")]
        public bool ExistingPatient { get; set; }

        [JsonProperty("primaryCarePhysicianId")]
        public string PrimaryCarePhysicianId { get; set; }

        [JsonProperty("coverageEffectiveDate")]
        public DateTime CoverageEffectiveDate { get; set; }

        /// <summary>
        /// Kept as the raw string from the JSON rather than a DateTime, so it has no formatted
        /// counterpart below.
        /// </summary>
        [JsonProperty("coverageEndDate")]
        public string CoverageEndDate { get; set; }

        /// <summary>
        /// Both formatted dates are recomputed on every read from their DateTime fields, so they
        /// follow later changes and store nothing.
        /// </summary>
        public string FormattedCoverageEffectiveDate { get { return DateTimeHelper.Get_enUS_DateString(CoverageEffectiveDate); } }
        public string FormattedDateOfBirth { get { return DateTimeHelper.Get_enUS_DateString(DateOfBirth); } }
        public bool IsMiddleNameVisible { get; set; }
    }
}
