/*
 * Holds an employee profile read from JSON, with Newtonsoft attributes mapping each camel-case key
 * to a property. The person, primary address and manager come as nested objects from
 * PersonModel.cs. The read-only "Formatted" properties are worked out again on every read from the
 * stored values. When a value is blank they give localized placeholder text from ResourceHelper,
 * so views can bind to them without null checks.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Helpers;
using System;

namespace DralaVan.Shared.ManageEmployees.Models
{
    public class ManageEmployeeProfileModel
    {
        /// <summary>
        /// The JSON key "id" fills EmployeeId, so the property name and the wire name differ here.
        /// </summary>
        [JsonProperty("id")]
        public string EmployeeId { get; set; }

        [JsonProperty("personId")]
        public string PersonId { get; set; }

        [JsonProperty("tenantId")]
        public string TenantId { get; set; }

        [JsonProperty("clientId")]
        public int ClientId { get; set; }

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("statusType")]
        public string StatusType { get; set; }

        [JsonProperty("jobTitle")]
        public string JobTitle { get; set; }

        /// <summary>
        /// Null, empty or whitespace-only titles all give the "lblNoJobTitle" resource text; any
        /// other title is returned as it was stored.
        /// </summary>
        public string JobTitleFormatted => !string.IsNullOrWhiteSpace(JobTitle) ? JobTitle : ResourceHelper.GetText("lblNoJobTitle");

        [JsonProperty("hireDate")]
        public DateTime? HireDate { get; set; }

        [JsonProperty("reHireDate")]
        public DateTime? ReHireDate { get; set; }

        [JsonProperty("workEmail")]
        public string WorkEmail { get; set; }

        /// <summary>
        /// Same fallback rule as the job title, using the "lblNoWorkEmail" resource.
        /// </summary>
        public string WorkEmailFormatted => !string.IsNullOrWhiteSpace(WorkEmail) ? WorkEmail : ResourceHelper.GetText("lblNoWorkEmail");

        [JsonProperty("workPhone")]
        public string WorkPhone { get; set; }

        /// <summary>
        /// Only a non-blank number goes through ResourceHelper.FormatPhoneNumber; the extension is
        /// not included.
        /// </summary>
        public string WorkPhoneFormatted => !string.IsNullOrWhiteSpace(WorkPhone) ? ResourceHelper.FormatPhoneNumber(WorkPhone) : ResourceHelper.GetText("lblNoWorkPhone");

        [JsonProperty("workPhoneNumberExtension")]
        public string WorkPhoneNumberExtension { get; set; }

        [JsonProperty("profilePictureKey")]
        public string ProfilePictureKey { get; set; }

        [JsonProperty("profilePicture")]
        public string ProfilePicture { get; set; }

        [JsonProperty("person")]
        public Person Person { get; set; }

        [JsonProperty("primaryAddress")]
        public PrimaryAddress PrimaryAddress { get; set; }

        [JsonProperty("documentID")]
        public string DocumentID { get; set; }

        [JsonProperty("manager")]
        public ManagerInfo Manager { get; set; }

        [JsonProperty("departmentCode")]
        public string DepartmentCode { get; set; }

        [JsonProperty("departmentDescription")]
        public string DepartmentDescription { get; set; }

        [JsonProperty("baseDepartmentUid")]
        public long? BaseDepartmentUid { get; set; }

        [JsonProperty("payrollUid")]
        public long? PayrollUid { get; set; }

        [JsonProperty("paygroupUid")]
        public long? PaygroupUid { get; set; }

        /// <summary>
        /// Interpolation turns a null part into empty text, so "12 Main St" with no AddressLine2
        /// gives "12 Main St " with a trailing space.
        /// </summary>
        public string PrimaryAddressLine1Formatted => PrimaryAddress is null ? string.Empty : $"{PrimaryAddress?.AddressLine1} {PrimaryAddress?.AddressLine2}";
        /// <summary>
        /// Only a null City drops the ", " separator. For City "Springfield", State "IL", Zip
        /// "62701" this gives "Springfield, IL 62701"; with City null it gives "IL 62701".
        /// </summary>
        public string PrimaryAddressLine2Formatted => PrimaryAddress is null ? string.Empty : $"{PrimaryAddress?.City}{(PrimaryAddress?.City is null ? "" : ", ")}{PrimaryAddress?.State} {PrimaryAddress?.Zip}";
    }
}
