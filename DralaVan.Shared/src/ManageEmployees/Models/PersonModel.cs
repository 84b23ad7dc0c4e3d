/*
 * Defines the nested JSON objects inside an employee profile: personal details, a primary address
 * and the manager reference. Each property takes its value from the camel-case key named in its
 * attribute.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Helpers;
using System;

namespace DralaVan.Shared.ManageEmployees.Models
{
    public class Person
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("birthDate")]
        public DateTime? BirthDate { get; set; }

        [JsonProperty("homeEmail")]
        public string HomeEmail { get; set; }

        [JsonProperty("homePhone")]
        public string HomePhone { get; set; }

        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }

        /// <summary>
        /// A mobile number that is not blank is passed through FormatPhoneNumber. A null or
        /// whitespace number gives the "lblNoMobilePhone" resource text. HomePhone has no formatted
        /// counterpart.
        /// </summary>
        public string MobilePhoneFormatted => !string.IsNullOrWhiteSpace(MobilePhone) ? ResourceHelper.FormatPhoneNumber(MobilePhone) : ResourceHelper.GetText("lblNoMobilePhone");
    }

    public class PrimaryAddress
    {
        [JsonProperty("addressType")]
        public string AddressType { get; set; }

        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("addressLine2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("suite")]
        public string Suite { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }
    }

    public class ManagerInfo
    {
        /// <summary>
        /// Both manager fields are strings here, while the profile's own EmployeeNumber and
        /// ClientId are ints.
        /// </summary>
        [JsonProperty("managerEmployeeNumber")]
        public string ManagerEmployeeNumber { get; set; }

        [JsonProperty("managerClientId")]
        public string ManagerClientId { get; set; }
    }
}
