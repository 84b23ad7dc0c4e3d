/*
 * Shapes a person record and the partial edit bodies for it. PersonModel holds names, birth date,
 * addresses, phones, home email, photo URL and metadata, and reaches employment through
 * LegalEntityRelationships. Each relationship has Assignment entries carrying hire dates, job
 * title, and work phone and email. Several values appear twice, once as a plain string and once as
 * a structured object, such as homePhone beside HomeContactPhone. PersonNameEdit and
 * ContactInfoEdit are the bodies for the two person PATCH calls in IEmployeeProfile.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.Person
{
    /// <summary>
    /// These types live in the shared person namespace, which is why IEmployeeProfile and
    /// EmployeeProfileWithWorkflowInfoModel import DralaVan.Shared.Models.Person.
    /// </summary>
    public class PersonModel
    {
        public List<LegalEntityRelationship> LegalEntityRelationships { get; set; }
        public List<string> securityGroups { get; set; }
        /// <summary>
        /// Xref3 carries only a companyId.
        /// </summary>
        public Xref3 xref { get; set; }
        /// <summary>
        /// birthday and birthDate are separate strings, and neither is derived from the other here.
        /// </summary>
        public string birthday { get; set; }
        public string birthDate { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string alphaSort { get; set; }
        public List<Address> addresses { get; set; }
        /// <summary>
        /// PrimaryAddress is a separate object with the same fields as an Address entry; nothing
        /// here ties it to the addresses list.
        /// </summary>
        public PrimaryAddress PrimaryAddress { get; set; }
        public bool isActive { get; set; }
        public Meta meta { get; set; }
        public string TenantId { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// The home phone appears both as a plain string and as HomeContactPhone parts, and
        /// mobilePhone pairs with MobileContactPhone the same way.
        /// </summary>
        public string homePhone { get; set; }
        public string HomeEmail { get; set; }
        public HomeContactPhone HomeContactPhone { get; set; }
        public string middleName { get; set; }
        /// <summary>
        /// legalName holds a second set of names, with its own alphaSort and an
        /// isLegalNamePreferred flag.
        /// </summary>
        public LegalName legalName { get; set; }
        public string mobilePhone { get; set; }
        public MobileContactPhone MobileContactPhone { get; set; }
        public string photoUrl { get; set; }
        public string prefixName { get; set; }
    }

    /// <summary>
    /// Links a person to one legal entity through a clientId held in Xref2, an employee number, an
    /// active flag and assignments.
    /// </summary>
    public class LegalEntityRelationship
    {
        public List<Assignment> assignments { get; set; }
        /// <summary>
        /// This int is non-nullable, so it reads as zero when no value was set.
        /// </summary>
        public int employeeNumber { get; set; }
        public bool isActive { get; set; }
        public Xref2 xref { get; set; }
        public string tenantId { get; set; }
        public string id { get; set; }
    }

    /// <summary>
    /// One assignment; hireDate and reHireDate are nullable DateTimeOffset values, so an unset date
    /// is null rather than a default.
    /// </summary>
    public class Assignment
    {
        public string assignmentType { get; set; }
        public string classificationType { get; set; }
        public string id { get; set; }
        /// <summary>
        /// Xref ties the assignment to employee identifiers: a long uid, an int number and a string
        /// id.
        /// </summary>
        public Xref xref { get; set; }
        public DateTimeOffset? hireDate { get; set; }
        public DateTimeOffset? reHireDate { get; set; }
        public JobTitle jobTitle { get; set; }
        /// <summary>
        /// The work phone appears both as a string and as WorkContactPhone parts.
        /// </summary>
        public string workPhone { get; set; }
        public WorkContactPhone workContactPhone { get; set; }
        public string workEmail { get; set; }
    }

    public class Xref
    {
        public long employeeUid { get; set; }
        public int employeeNumber { get; set; }
        public string employeeId { get; set; }
    }

    public class PrimarySupervisor
    {
        public string personId { get; set; }
        public string assignmentId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public int xrefClientId { get; set; }
        /// <summary>
        /// Typed as object, so it holds whatever the deserializer produces; code has to check its
        /// runtime type before using it as a number.
        /// </summary>
        public object xrefEmployeeUid { get; set; }
        public int xrefEmployeeNumber { get; set; }
    }

    public class PrimaryOrganizationalUnit
    {
        public string id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public int level { get; set; }
    }

    public class JobTitle
    {
        public string id { get; set; }
        public string jobTitleUid { get; set; }
        public string title { get; set; }
    }

    /// <summary>
    /// A phone split into area code, country code, number and extension; unlike the home and mobile
    /// forms, it also has isActive.
    /// </summary>
    public class WorkContactPhone
    {
        public string areaCode { get; set; }
        public string countryCode { get; set; }
        public string number { get; set; }
        public string extension { get; set; }
        public bool isActive { get; set; }
        public string type { get; set; }
    }

    public class Xref2
    {
        public int clientId { get; set; }
    }

    public class Xref3
    {
        public int companyId { get; set; }
    }

    /// <summary>
    /// Address and PrimaryAddress have identical fields in a different order; they are separate
    /// types with no conversion between them here.
    /// </summary>
    public class Address
    {
        public string type { get; set; }
        public string addressLine1 { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string state { get; set; }
        public string zipcode { get; set; }
        public string country { get; set; }
        public bool isActive { get; set; }
        public string addressLine2 { get; set; }
        public string suite { get; set; }
        public string zipcodePlusFour { get; set; }
    }

    public class PrimaryAddress
    {
        public string type { get; set; }
        public string addressLine1 { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string state { get; set; }
        public string zipcode { get; set; }
        public string country { get; set; }
        public bool isActive { get; set; }
        public string zipcodePlusFour { get; set; }
        public string addressLine2 { get; set; }
        public string suite { get; set; }
    }

    /// <summary>
    /// The non-nullable DateTime members take DateTime.MinValue when they are not set.
    /// </summary>
    public class Meta
    {
        public DateTime dateCreated { get; set; }
        public DateTime dateModified { get; set; }
        public int revision { get; set; }
        public DateTime dateModifiedSystemOfRecord { get; set; }
    }

    public class HomeContactPhone
    {
        public string areaCode { get; set; }
        public string countryCode { get; set; }
        public string number { get; set; }
        public string extension { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// dateModified is non-nullable, and personNameTypeId is a plain int code.
    /// </summary>
    public class LegalName
    {
        public bool isActive { get; set; }
        public DateTime dateModified { get; set; }
        public int personNameTypeId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string middleName { get; set; }
        public string alphaSort { get; set; }
        public bool isLegalNamePreferred { get; set; }
    }

    public class MobileContactPhone
    {
        public string areaCode { get; set; }
        public string countryCode { get; set; }
        public string number { get; set; }
        public string extension { get; set; }
        public string type { get; set; }
    }

    public class LegalNameEdit
    {
        public string FirstName { get; set; }
    }

    /// <summary>
    /// PATCH body for UpdatePersonInfo; it carries only first, middle, last and legal first name,
    /// so other name parts cannot be changed through it.
    /// </summary>
    public class PersonNameEdit
    {
        public string FirstName { get; set; }
        public LegalNameEdit LegalName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
    }

    /// <summary>
    /// PATCH body for UpdateContactInfo; work phone and email have no top-level member and sit
    /// inside the Assignment entries of legalEntityRelationships.
    /// </summary>
    public class ContactInfoEdit
    {
        public List<LegalEntityRelationship> legalEntityRelationships { get; set; }
        public PrimaryAddress primaryAddress { get; set; }
        public string homeEmail { get; set; }
        public MobileContactPhone mobileContactPhone { get; set; }
        public HomeContactPhone homeContactPhone { get; set; }
        public string tenantId { get; set; }
        /// <summary>
        /// tenantId and id are strings, matching the string tenantid and personid parameters of
        /// UpdateContactInfo.
        /// </summary>
        public string id { get; set; }
    }


}
