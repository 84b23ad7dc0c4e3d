using System.Collections.Generic;
using Newtonsoft.Json;
using DralaVan.Shared.Models.Employee;

namespace DralaVan.Modules.CompanyDirectory.Models
{
    /// <summary>One employee's directory profile (GetEmployeeProfile).</summary>
    public class DirectoryEmployeeProfileModel
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("firstName")] public string FirstName { get; set; }
        [JsonProperty("lastName")] public string LastName { get; set; }
        [JsonProperty("jobTitle")] public string JobTitle { get; set; }
        [JsonProperty("managerId")] public string ManagerId { get; set; }
        [JsonProperty("managerName")] public string ManagerName { get; set; }
        [JsonProperty("departmentCode")] public string DepartmentCode { get; set; }
        [JsonProperty("departmentDescription")] public string DepartmentDescription { get; set; }
        [JsonProperty("workLocation")] public string WorkLocation { get; set; }
        [JsonProperty("workPhone")] public string WorkPhone { get; set; }
        [JsonProperty("workPhoneNumberExtension")] public string WorkPhoneNumberExtension { get; set; }
        [JsonProperty("workEmail")] public string WorkEmail { get; set; }
        [JsonProperty("profilePicture")] public string ProfilePicture { get; set; }
    }

    /// <summary>One page of the directory (GetCompanyDirectory).</summary>
    public class DirectoryModel
    {
        [JsonProperty("employees")] public List<CompanyEmployeeGroup> Employees { get; set; }
        [JsonProperty("totalCount")] public int TotalCount { get; set; }
    }

    /// <summary>The employees a search found (SearchEmployeeDirectory).</summary>
    public class DirectorySearchResultModel
    {
        [JsonProperty("employees")] public List<CompanyEmployee> Employees { get; set; }
    }

    /// <summary>A row of the paged directory list.</summary>
    public class CompanyEmployeeGroup : CompanyEmployee
    {
    }
}
