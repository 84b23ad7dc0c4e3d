/*
 * Declares two asynchronous login steps: setting the current user from an AuthResult and a
 * username, and navigating after login.
 */
using DralaVan.Shared.Models;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface ILoginHelper
    {
        public Task SetCurrentUser(AuthResult auth, string username);

        public Task NavigateAfterLogin(bool showTouchIdView);
    }
}
