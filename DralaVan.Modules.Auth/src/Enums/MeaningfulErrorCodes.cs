/*
 * String codes that name outcomes of authentication, from generic and blank-login errors through
 * expiry, lockout, MFA and SSO requirements. Each value equals its constant's name. Because the
 * members are const, callers compile the literal into their own code, so changing a value requires
 * rebuilding the code that uses it.
 */
namespace DralaVan.Modules.Auth.Enums
{
    public class MeaningfulErrorCodes
    {
        public const string GenericError = "GenericError";
        public const string LoginInfoBlank = "LoginInfoBlank";
        public const string LoginInfoInvalid = "LoginInfoInvalid";
        public const string PasswordExpired = "PasswordExpired";
        public const string AccountLocked = "AccountLocked";
        public const string AccountDisabled = "AccountDisabled";
        public const string SecurityQuestions = "SecurityQuestions";
        public const string MfaRequired = "MfaRequired";
        public const string PasswordAboutToExpire = "PasswordAboutToExpire";
        public const string RefreshTokenExpired = "RefreshTokenExpired";
        public const string SsoLoginRequired = "SsoLoginRequired";
        public const string SsoSyncUpRequired = "SsoSyncUpRequired";
        public const string AdhocMessage = "AdhocMessage";
    }
}
