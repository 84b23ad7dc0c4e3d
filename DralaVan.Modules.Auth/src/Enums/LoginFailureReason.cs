/*
 * Failure categories for a login attempt, numbered explicitly from zero.
 */
namespace DralaVan.Modules.Auth.Enums
{
    public enum LoginFailureReason
    {
        UnknownFailure = 0,
        InvalidCredentials = 1,
        NoActiveClients = 2,
        NoClientsWithMobileAccess = 3,
        MFAFailure = 4,
        ExpiredFPToken = 5,
    }
}
