/*
 * Registers the module's two pages with their view models for Prism navigation; OnInitialized is
 * empty, so all setup happens in RegisterTypes.
 */
using Prism.Ioc;
using Prism.Modularity;
using DralaVan.Modules.CompanyNews.ViewModels;
using DralaVan.Modules.CompanyNews.Views;
using Xamarin.Forms;

namespace DralaVan.Modules.CompanyNews
{
    public class CompanyNewsModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Views.CompanyNews is qualified because the plain name would resolve to this module's
            // namespace, not the page type.
            containerRegistry.RegisterForNavigation<Views.CompanyNews, CompanyNewsViewModel>();
            containerRegistry.RegisterForNavigation<ArticleDetails, ArticleDetailsViewModel>();
        }
    }
}
