/*
 * Registers the time-sheet module's four pages with Prism's container. Each page is paired with
 * its view model, so navigating to the page by name resolves it and binds that view model. Prism
 * calls RegisterTypes before OnInitialized.
 */
using Prism.Ioc;
using Prism.Modularity;
using Xamarin.Forms;
using TimeSheetViews = DralaVan.Modules.TimeSheet.Views;
using TimeSheetViewsModels = DralaVan.Modules.TimeSheet.ViewModels;

namespace DralaVan.Modules.TimeSheet
{
    public class TimeSheetModule : IModule
    {
        /// <summary>
        /// Left empty: this module has no startup work once every module's registrations are
        /// complete.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        /// <summary>
        /// A page left out here cannot be reached through navigation.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<TimeSheetViews.TimeSheetSummary,
                TimeSheetViewsModels.TimeSheetSummaryViewModel>();
            containerRegistry.RegisterForNavigation<TimeSheetViews.TimeSheetDetails,
                TimeSheetViewsModels.TimeSheetDetailsViewModel>();
            containerRegistry.RegisterForNavigation<TimeSheetViews.PayPeriodTimeSheet,
                TimeSheetViewsModels.PayPeriodTimeSheetViewModel>();
            containerRegistry.RegisterForNavigation<TimeSheetViews.TimeSheetAddEditAllocations,
                TimeSheetViewsModels.TimeSheetAddEditAllocationsViewModel>();
        }
    }
}
