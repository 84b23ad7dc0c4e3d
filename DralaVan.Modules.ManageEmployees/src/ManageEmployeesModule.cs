/*
 * Registers the ManageEmployee view paired with ManageEmployeeViewModel for Prism navigation when
 * the module loads; OnInitialized does nothing afterwards.
 */
using Prism.Ioc;
using Prism.Modularity;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Modules.ManageEmployees.Views;

namespace DralaVan.Modules.ManageEmployees
{
    public class ManageEmployeesModule : IModule
    {
        public ManageEmployeesModule() { }

        public void OnInitialized(IContainerProvider containerProvider) { }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Without an explicit name, Prism keys this registration by the view's type name, so
            // navigation requests use "ManageEmployee".
            containerRegistry.RegisterForNavigation<ManageEmployee, ManageEmployeeViewModel>();
        }
    }
}
