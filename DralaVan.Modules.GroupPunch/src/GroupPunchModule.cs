/*
 * Registers the group-punch screens with Prism navigation, pairing each view with its view model
 * so navigating to a view creates both.
 */
using Prism.Ioc;
using Prism.Modularity;
using DralaVan.Modules.GroupPunch.ViewModels;
using DralaVan.Modules.GroupPunch.Views;

namespace DralaVan.Modules.GroupPunch
{
    public class GroupPunchModule : IModule
    {
        /// <summary>
        /// Left empty, so the module does no work after loading.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // With no name given, each view registers under its class name as the navigation key.
            containerRegistry.RegisterForNavigation<AddGroupPunch, AddGroupPunchViewModel>();
            containerRegistry.RegisterForNavigation<SubmitGroupPunchTabs, SubmitGroupPunchTabsViewModel>();
            containerRegistry.RegisterForNavigation<AddGroup, AddGroupViewModel>();
            containerRegistry.RegisterForNavigation<Employees, EmployeesViewModel>();
            containerRegistry.RegisterForNavigation<RecentPunches, RecentPunchesViewModel>();
            containerRegistry.RegisterForNavigation<ViewPunchDetails, ViewPunchDetailsViewModel>();
        }
    }
}
