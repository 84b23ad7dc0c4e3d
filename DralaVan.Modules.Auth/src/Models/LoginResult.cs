using DralaVan.Modules.Auth.Enums;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.Auth.Models
{
    /// <summary>
    /// Outcome of reading a successful sign-in: the client chosen, its permissions, or why it failed.
    /// </summary>
    public class LoginResult
    {
        public bool Success { get; set; }
        public List<ClientModel> Clients { get; set; }
        public AuthorizedAccess AccessPermissions { get; set; }
        public ClientModel SelectedClient { get; set; }
        public PasswordExpiring PasswordIsExpiring { get; set; }
        public LoginFailureInfo FailureInfo { get; set; }
    }

    public class LoginFailureInfo
    {
        public LoginFailureReason FailureReason { get; set; }
    }
}
