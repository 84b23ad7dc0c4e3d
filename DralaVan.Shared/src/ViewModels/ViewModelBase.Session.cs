using DralaVan.Shared.Helpers;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.ViewModels;

/// <summary>
/// The session checks the app's view models call before loading or navigating: whether the
/// signed-in session is still valid, and the way back to the login page when it is not.
/// </summary>
public partial class ViewModelBase
{
    private static IAppUtil SessionAppUtil => ResolveServiceHelper.GetService<IAppUtil>();

    public async Task<bool> CheckSession() => SessionAppUtil != null && await SessionAppUtil.HasValidSession();

    public void SetOnLoginPage(bool onLoginPage) => SessionAppUtil.OnLoginScreen = onLoginPage;

    public Task NavigateToLogin() => SessionAppUtil.ExpiredSession();
}
