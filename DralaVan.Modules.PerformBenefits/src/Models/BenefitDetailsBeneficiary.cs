/*
 * Beneficiary record deserialized with Newtonsoft.Json from camel-case fields: the name parts,
 * relationship, type and allocation. The IsMiddleNameVisible display flag has no JSON name
 * attached.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.PerformBenefits.Models
{
    public class BenefitDetailsBeneficiary
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("middleName")]
        public string MiddleName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("relationship")]
        public string Relationship { get; set; }

        [JsonProperty("beneficiaryType")]
        public string BeneficiaryType { get; set; }

        [JsonProperty("allocation")]
        public double Allocation { get; set; }

        public bool IsMiddleNameVisible { get; set; }
    }
}
