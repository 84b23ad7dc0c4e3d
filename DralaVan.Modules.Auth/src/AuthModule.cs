/*
 * Registers six view and view-model pairs with the Prism container so each screen can be reached
 * by region or page navigation, and runs nothing once the module is initialized.
 */
using Prism.Ioc;
using Prism.Modularity;
using DralaVan.Modules.Auth.ViewModels;
using DralaVan.Modules.Auth.Views;

namespace DralaVan.Modules.Auth
{
    public class AuthModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Without an explicit name, Prism keys each registration by the view's type name, so
            // navigation requests must use that exact name.
            containerRegistry.RegisterForNavigation<LoginView, LoginViewModel>();
            containerRegistry.RegisterForNavigation<MFASelectView, MFASelectViewModel>();
            containerRegistry.RegisterForNavigation<MFAEnterCodeView, MFAEnterCodeViewModel>();
            containerRegistry.RegisterForNavigation<SSOLoginView, SSOLoginViewModel>();
            containerRegistry.RegisterForNavigation<TouchIdView, TouchIdViewModel>();
            containerRegistry.RegisterForNavigation<LoadingPage, LoadingPageViewModel>();
        }
    }
}
