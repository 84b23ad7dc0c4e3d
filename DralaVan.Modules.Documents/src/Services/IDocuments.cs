using Refit;

namespace DralaVan.Modules.Documents.Services;

/// <summary>
/// The company's public documents for the employee. The copied Refit output names only the method
/// and its parameters; the route follows the mobile payroll service's document routes.
/// </summary>
public interface IDocuments
{
    [Get("/mobilepayrollservice/api/v3/documents/clients/{clientId}/employees/{employeeUid}/publicdocuments")]
    Task<HttpResponseMessage> GetMyDocumentsList(int clientId, long employeeUid);
}
