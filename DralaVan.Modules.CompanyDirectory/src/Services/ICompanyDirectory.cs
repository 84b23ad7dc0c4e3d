using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace DralaVan.Modules.CompanyDirectory.Services
{
    /// <summary>
    /// The company directory: its field configuration, one page of employees, a name search and one
    /// employee's profile. Answers are read by the callers (ServiceHelper.ReadResponse).
    /// </summary>
    public interface ICompanyDirectory
    {
        [Get("/mobilecompanyservice/api/v1/directory/companies/{companyId}/configuration")]
        Task<HttpResponseMessage> GetCompanyDirectoryConfiguration(string companyId);

        [Get("/mobilecompanyservice/api/v1/directory/employees/{employeeId}")]
        Task<HttpResponseMessage> GetEmployeeProfile(string employeeId);

        [Get("/mobilecompanyservice/api/v1/directory/companies/{companyId}/employees?pageNumber={pageNumber}")]
        Task<HttpResponseMessage> GetCompanyDirectory(string companyId, string pageNumber);

        [Get("/mobilecompanyservice/api/v1/directory/companies/{companyId}/employees/search?searchTerm={searchTerm}")]
        Task<HttpResponseMessage> SearchEmployeeDirectory(string companyId, string searchTerm);
    }
}
