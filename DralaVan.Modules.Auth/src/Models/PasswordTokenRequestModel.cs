/*
 * Form-encoded body for a password-grant token request; Refit's AliasAs names give the form field
 * names.
 */
using Microsoft.Maui.ApplicationModel;
using Refit;

namespace DralaVan.Modules.Auth.Models
{
    public class PasswordTokenRequestModel
    {
        public PasswordTokenRequestModel(string username, string password, string sessionId, int preferredClientId)
        {
            this.Username = username;
            this.Password = password;
            this.SessionId = sessionId;
            this.PreferredClientId = preferredClientId;
            this.AppVersion = AppInfo.VersionString;
        }

        /// <summary>
        /// The fixed client_id is sent separately from PreferredClientId, which goes out as
        /// "clientId".
        /// </summary>
        [AliasAs("client_id")]
        public string ClientId { get; } = "DralaVan";

        [AliasAs("client_secret")]
        public string ClientSecret { get; } = "secret";

        [AliasAs("grant_type")]
        public string GrantType { get; } = "password";

        [AliasAs("username")]
        public string Username { get; }

        [AliasAs("password")]
        public string Password { get; }

        [AliasAs("sessionId")]
        public string SessionId { get; }

        [AliasAs("clientId")]
        public int PreferredClientId { get; }

        /// <summary>
        /// No constructor argument sets this, so it stays null unless it is assigned.
        /// </summary>
        [AliasAs("refresh_token")]
        public string RefreshToken { get; set; }

        [AliasAs("appVersion")]
        public string AppVersion { get; set; }
    }
}
