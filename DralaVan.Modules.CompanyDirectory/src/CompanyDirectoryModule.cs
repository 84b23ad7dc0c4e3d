/*
 * Registers two views, each paired with its view model, for Prism region navigation when the
 * module loads; the post-load initialization hook does nothing.
 */
using DralaVan.Modules.CompanyDirectory.ViewModels;
using DralaVan.Modules.CompanyDirectory.Views;
using Prism.Ioc;
using Prism.Modularity;

namespace DralaVan.Modules.CompanyDirectory
{
    public class CompanyDirectoryModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Prism uses each view's type name as its navigation key, since no other name is
            // passed.
            containerRegistry.RegisterForNavigation<Views.CompanyDirectory, CompanyDirectoryViewModel>();
            containerRegistry.RegisterForNavigation<Views.EmployeeProfile, EmployeeProfileViewModel>();
        }
    }
}
