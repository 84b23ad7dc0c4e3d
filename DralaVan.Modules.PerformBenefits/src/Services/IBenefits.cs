/*
 * Refit interface for the two benefit calls. Refit fills the path placeholders from the parameters
 * with the same names and returns the raw HttpResponseMessage, so callers check the status and
 * parse the body.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace DralaVan.Modules.PerformBenefits.Services
{
    public interface IBenefits
    {
        [Get("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeUId}/benefitElectionSummaries")]
        Task<HttpResponseMessage> GetBenefits(int clientId, long employeeUId);

        [Get("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeUId}/benefitElections/{benefitElectionId}")]
        Task<HttpResponseMessage> GetBenefitDetails(int clientId, long employeeUId, string benefitElectionId);
    }
}
