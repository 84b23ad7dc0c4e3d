/*
 * Names seven client kinds, numbered 0 to 6, which IDocumentHelper.DownloadDocument takes as a
 * parameter.
 */
namespace DralaVan.Shared.Enums
{
    public enum ServiceClients
    {
        ApimClient,
        AuthenticatedApimClient,
        AuthenticatedHcmClient,
        AuthenticatedSecureClient,
        HcmClient,
        MobileAuthHcmClient,
        TalentAPIClient
    }
}
