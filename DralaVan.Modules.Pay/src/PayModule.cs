/*
 * Registers the pay feature's views with their view models so Prism region navigation can create
 * them by name. The module contributes nothing beyond these registrations, because its
 * initialization hook does nothing.
 */
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Modules.Pay.Views;
using Prism.Ioc;
using Prism.Modularity;

namespace DralaVan.Modules.Pay
{
    public class PayModule : IModule
    {
        /// <summary>
        /// Left empty because the module needs no startup work once its types are registered.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Qualified with Views because the bare name Pay would bind to the enclosing namespace
            // rather than the view type.
            containerRegistry.RegisterForNavigation<Views.Pay, PayViewModel>();
            // With no explicit name, each view's type name becomes its navigation key, so callers
            // must navigate to strings such as "AllPaystubsView".
            containerRegistry.RegisterForNavigation<AllPaystubsView, AllPaystubsViewModel>();
            containerRegistry.RegisterForNavigation<TaxDocumentsSummaryView, TaxDocumentsSummaryViewModel>();
            containerRegistry.RegisterForNavigation<PayDetails, PayDetailsViewModel>();
            containerRegistry.RegisterForNavigation<StepupCodeView, StepupCodeViewModel>();
            containerRegistry.RegisterForNavigation<PaperLessDocumentsSummaryView, PaperLessDocumentsSummaryViewModel>();
            containerRegistry.RegisterForNavigation<PaperLessDocumentsDetailsView, PaperLessDocumentsDetailsViewModel>();
            containerRegistry.RegisterForNavigation<LimitedAccessPaystubDocumentsView, LimitedAccessPaystubDocumentsViewModel>();
            containerRegistry.RegisterForNavigation<WithholdingTaxDetailView, WithholdingTaxDetailViewModel>();
            containerRegistry.RegisterForNavigation<UpdateTaxWithholdingView, UpdateTaxWithholdingViewModel>();
            containerRegistry.RegisterForNavigation<UpdateRequestView, UpdateRequestViewModel>();
            // Popup views are registered for navigation in the same way as full pages.
            containerRegistry.RegisterForNavigation<PaperlessCutoffMissedPopupView, PaperlessCutoffMissedPopupViewModel>();
            containerRegistry.RegisterForNavigation<UpdateTaxformPopupView, UpdateTaxformPopupViewModel>();
            containerRegistry.RegisterForNavigation<PaystubsToCompareView, PaystubsToCompareViewModel>();
            containerRegistry.RegisterForNavigation<ComparePayStubsView, ComparePayStubsViewModel>();
        }

    }
}
