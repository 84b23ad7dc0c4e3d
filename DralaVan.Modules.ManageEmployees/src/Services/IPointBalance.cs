/*
 * Declares a Refit client with one GET for an employee's non-expired points incidents, returning
 * the raw HTTP response for the caller to read.
 */
using System.Net.Http;



using System.Threading.Tasks;



using DralaVan.Modules.ManageEmployees.Models;



using DralaVan.Shared.Models;



using Refit;







namespace DralaVan.Modules.ManageEmployees.Services

{
    public interface IPointBalance

    {

        [Get("/PointsIncidents/v1/Client/{clientId}/Points/{employeeId}?filter=null&isExpired=false")]

        Task<HttpResponseMessage> GetPointsIncidents(int clientId, long employeeId);

    }

}
