/*
 * Decides, from an authentication result and app settings, whether to warn that the password is
 * about to expire, and builds the warning text. All work happens in the constructor through
 * Initialize, so ShouldPrompt and PasswordExpiresInDays are fixed once the object exists. When no
 * prompt is due, PasswordExpiresInDays keeps its default of 0.
 */
using System;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Config;

namespace DralaVan.Modules.Auth.Models
{
    public class PasswordExpiring
    {
        private const string PasswordIsExpiringIdentityState = "passwordwillbeexpiring";

        private readonly AuthResult _authenticationResult;
        private readonly IAppSettings _appSettings;

        public PasswordExpiring(AuthResult authenticationResult, IAppSettings appSettings)
        {
            if (authenticationResult == null)
            {
                throw new ArgumentNullException(nameof(authenticationResult));
            }

            _authenticationResult = authenticationResult;
            _appSettings = appSettings;

            Initialize();
        }

        public bool ShouldPrompt { get; private set; }

        public int PasswordExpiresInDays { get; private set; }

        /// <summary>
        /// The label is plural for 0 or more than 1 and singular otherwise: 3 gives "3" followed by
        /// the lowercased lblDays text, with no space, inserted into the PasswordAboutToExpire
        /// format string.
        /// </summary>
        public override string ToString()
        {
            var message = ResourceHelper.GetText("PasswordAboutToExpire");

            var daysLabel = PasswordExpiresInDays > 1 || PasswordExpiresInDays == 0 ? ResourceHelper.GetText("lblDays").ToLower() : ResourceHelper.GetText("lblDay").ToLower();

            return string.Format(message, $"{PasswordExpiresInDays}{daysLabel}");
        }

        /// <summary>
        /// The checks run in order and stop at the first one that fails. The result must succeed
        /// with a token and a day count, and the trimmed, lowercased identity state must match the
        /// constant. The last check date must also not fall on today's UTC date, so the prompt
        /// appears at most once per day.
        /// </summary>
        private void Initialize()
        {
            if (!(_authenticationResult.IsSuccess
                && _authenticationResult.Access_Credentials.AccessToken != null
                && _authenticationResult.Access_Credentials.DaysTillPasswordExpiry.HasValue))
            {
                ShouldPrompt = false;
                return;
            }

            if (string.IsNullOrWhiteSpace(_authenticationResult.Access_Credentials.IdentityState) || _authenticationResult.Access_Credentials.IdentityState.Trim().ToLower() != PasswordIsExpiringIdentityState)
            {
                ShouldPrompt = false;
                return;
            }

            var expiresInDays = _authenticationResult.Access_Credentials.DaysTillPasswordExpiry.Value;
            if (_appSettings.PasswordIsExpiringLastCheckedDate.Date == DateTime.UtcNow.Date)
            {
                ShouldPrompt = false;
                return;
            }

            ShouldPrompt = true;
            PasswordExpiresInDays = expiresInDays;
        }
    }
}
