using Refit;

namespace DralaVan.Modules.ManageEmployees.Services
{
    /// <summary>
    /// Immunization feature check, implemented by the checked-in Refit output (Generated.cs); the route is MyProfile's IImmunization.
    /// </summary>
    public interface IImmunization
    {
        [Get("/mobilehrservice/api/v1/immunization/company/{companyId}/feature")]
        Task<bool> ImmunizationFeatureCheck(int companyId);
    }
}
