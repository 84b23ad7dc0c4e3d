/*
 * Prism module whose registration and initialization hooks are both empty, so loading it adds no
 * services or behavior.
 */
using Prism.Ioc;
using Prism.Modularity;
using Xamarin.Forms;
namespace DralaVan.Modules.Dashboard
{
    public class DashboardModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        /// <summary>
        /// Prism calls this before OnInitialized; no types are registered here.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
