/*
 * Wraps the fingerprint plugin to check whether biometrics are available, report the
 * authentication type and run a confirmation-required prompt whose title is a localized resource
 * text. Exceptions during the prompt are reported to the logger, and the prompt method returns
 * null.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using DralaVan.Shared.Logging;

namespace DralaVan.Shared.Helpers;

public class BiometricAuthHelper : IBiometricAuthHelper
{
    /// <summary>
    /// A new source is created for each prompt; only its token reaches the plugin.
    /// </summary>
    CancellationTokenSource _cancel;

    readonly ILogger _logger;

    public BiometricAuthHelper(ILogger logger)
    {
        _logger = logger;
    }

    public bool IsBiometryConfiguredOnDevice()
    {
        // Waits synchronously on the async availability check so that a plain bool can be
        // returned.
        return CrossFingerprint.Current.IsAvailableAsync().Result;
    }

    public async Task<AuthenticationType> GetAuthenticationType()
    {
        return await CrossFingerprint.Current.GetAuthenticationTypeAsync();
    }

    public async Task<FingerprintAuthenticationResult> OnAuthenticate(bool allowAlternativeAuthentication = false,
        string reason = null)
    {
        // A null, empty or whitespace reason falls back to the localized fingerprint-unlock text.
        return await AuthenticateAsync(string.IsNullOrWhiteSpace(reason)
            ? ResourceHelper.GetText("UnlockWithFingerprint")
            : reason, allowAlternativeAuthentication);
    }

    private async Task<FingerprintAuthenticationResult> AuthenticateAsync(
        string reason,
        bool allowAlternativeAuthentication,
        string cancel = null,
        string fallback = null,
        string tooFast = null)
    {
        try
        {
            _cancel = new CancellationTokenSource();

            var dialogConfig = new AuthenticationRequestConfiguration(ResourceHelper.GetText("Zallaria"), reason)
            {
                CancelTitle = cancel,
                FallbackTitle = fallback,
                AllowAlternativeAuthentication = allowAlternativeAuthentication,
                ConfirmationRequired = true
            };
            dialogConfig.HelpTexts.MovedTooFast = tooFast;

            return await CrossFingerprint.Current.AuthenticateAsync(dialogConfig, _cancel.Token);
        }
        catch (System.Exception ex)
        {
            _logger.ReportException(ex);
            // Callers receive null instead of a result on failure and must check for it.
            return null;
        }
    }
}
