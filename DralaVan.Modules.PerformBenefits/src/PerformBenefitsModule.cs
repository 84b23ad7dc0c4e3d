/*
 * Registers the two benefit pages with the Prism container, so navigating to either one builds the
 * page together with its view model; nothing runs when the module is initialized.
 */
using DralaVan.Modules.PerformBenefits.ViewModels;
using DralaVan.Modules.PerformBenefits.Views;
using Prism.Ioc;
using Prism.Modularity;

namespace DralaVan.Modules.PerformBenefits
{
	public class PerformBenefitsModule : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{			
		}

		public void RegisterTypes(IContainerRegistry containerRegistry)
		{			
			containerRegistry.RegisterForNavigation<Benefits, BenefitsViewModel>();			
			containerRegistry.RegisterForNavigation<BenefitDetails, BenefitDetailsViewModel>();
		}
	}
}
