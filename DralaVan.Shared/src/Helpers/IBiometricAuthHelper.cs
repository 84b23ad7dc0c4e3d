/*
 * Declares biometric operations using Plugin.Fingerprint types: a synchronous device check, an
 * asynchronous query for the authentication type, and the authentication call itself.
 */
using Plugin.Fingerprint.Abstractions;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface IBiometricAuthHelper
    {
        public bool IsBiometryConfiguredOnDevice();

        public Task<AuthenticationType> GetAuthenticationType();

        /// <summary>
        /// Both parameters are optional, defaulting to false and null.
        /// </summary>
        public Task<FingerprintAuthenticationResult> OnAuthenticate(bool allowAlternativeAuthentication = false, string reason = null);
    }
}
