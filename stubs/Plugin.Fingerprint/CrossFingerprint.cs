// Stand-in for Plugin.Fingerprint: this machine has no biometric sensor, so availability is
// false, the authentication type is None and an authentication attempt answers NotAvailable.
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    public enum AuthenticationType { None, Fingerprint, Face }

    public enum FingerprintAuthenticationResultStatus { Unknown, Succeeded, FallbackRequested, Failed, Canceled, TooManyAttempts, UnknownError, NotAvailable, Denied }

    public class FingerprintAuthenticationResult
    {
        public bool Authenticated => Status == FingerprintAuthenticationResultStatus.Succeeded;
        public FingerprintAuthenticationResultStatus Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class AuthenticationHelpTexts
    {
        public string MovedTooFast { get; set; }
    }

    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }
        public string Reason { get; }
        public string CancelTitle { get; set; }
        public string FallbackTitle { get; set; }
        public bool AllowAlternativeAuthentication { get; set; }
        public bool ConfirmationRequired { get; set; } = true;
        public AuthenticationHelpTexts HelpTexts { get; } = new AuthenticationHelpTexts();
    }

    public interface IFingerprint
    {
        Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false);
        Task<AuthenticationType> GetAuthenticationTypeAsync();
        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
    }
}

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        public static IFingerprint Current { get; } = new NoFingerprint();

        class NoFingerprint : IFingerprint
        {
            public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false) => Task.FromResult(false);

            public Task<AuthenticationType> GetAuthenticationTypeAsync() => Task.FromResult(AuthenticationType.None);

            public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default) =>
                Task.FromResult(new FingerprintAuthenticationResult
                {
                    Status = FingerprintAuthenticationResultStatus.NotAvailable,
                    ErrorMessage = "Biometric authentication is not available."
                });
        }
    }
}
