/*
 * Registers the schedule module's pages with Prism's container so each one can be reached by
 * navigation key. Each RegisterForNavigation call pairs a view with its view model, so navigating
 * to that key creates the view with that view model. Prism calls RegisterTypes before
 * OnInitialized when it loads the module. OnInitialized is empty, so only those registrations run.
 */
using Prism.Ioc;
using Prism.Modularity;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Modules.Schedule.Views;

namespace DralaVan.Modules.Schedule
{
    /// <summary>
    /// Implements IModule so Prism's module catalog can load it. It holds no fields, so
    /// registration depends only on the container passed in.
    /// </summary>
    public class ScheduleModule : IModule
    {
        /// <summary>
        /// Resolves and navigates nothing, so no page from this module is built until something
        /// navigates to its key.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        /// <summary>
        /// Only maps keys to view and view-model types here, so no view or view model is
        /// constructed during registration.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The view is written as Views.Schedule because, inside the DralaVan.Modules.Schedule
            // namespace, a bare Schedule would resolve to the namespace rather than the page type.
            // With no explicit name given, each view's navigation key is its class name, so
            // renaming a view class changes the string that callers must navigate to.
            containerRegistry.RegisterForNavigation<Views.Schedule, ScheduleViewModel>();
            // Class names are not uniformly suffixed, so keys differ in form: this page's key is
            // "ScheduleFilters", while a later one is "ShiftTradeFiltersView".
            containerRegistry.RegisterForNavigation<ScheduleFilters, ScheduleFiltersViewModel>();
            containerRegistry.RegisterForNavigation<Views.Schedule, ScheduleViewModel>();
            // From here through ShiftOpenSendRequestView, the shift-request pages are registered.
            // Trade, cover and open requests each have send-request, details and pick-up-details
            // pages, while drops have a drop page and a details page.
            containerRegistry.RegisterForNavigation<ShiftDetailsView, ShiftDetailsViewModel>();
            containerRegistry.RegisterForNavigation<ShiftTradeView, ShiftTradeViewModel>();
            containerRegistry.RegisterForNavigation<ShiftCoverView, ShiftCoverViewModel>();
            containerRegistry.RegisterForNavigation<ShiftDropView, ShiftDropViewModel>();
            containerRegistry.RegisterForNavigation<DropRequestDetailsView, DropRequestDetailsViewModel>();
            containerRegistry.RegisterForNavigation<TradeRequestDetailsView, TradeRequestDetailsViewModel>();
            containerRegistry.RegisterForNavigation<PickUpTradeRequestDetailsView, PickUpTradeRequestDetailsViewModel>();
            containerRegistry.RegisterForNavigation<CoverRequestDetailsView, CoverRequestDetailsViewModel>();
            containerRegistry.RegisterForNavigation<ShiftTradeFiltersView, ShiftTradeFiltersViewModel>();
            containerRegistry.RegisterForNavigation<ShiftRequestsView, ShiftRequestsViewModel>();
            containerRegistry.RegisterForNavigation<ShiftTradeSendRequestView, ShiftTradeSendRequestViewModel>();
            containerRegistry.RegisterForNavigation<RequestsView, RequestsViewModel>();
            containerRegistry.RegisterForNavigation<RequestsFiltersView, RequestsFiltersViewModel>();
            containerRegistry.RegisterForNavigation<ShiftCoverSendRequestView, ShiftCoverSendRequestViewModel>();
            containerRegistry.RegisterForNavigation<PickUpCoverRequestDetailsView, PickUpCoverRequestDetailsViewModel>();
            containerRegistry.RegisterForNavigation<OpenRequestDetailsView, OpenRequestDetailsViewModel>();
            containerRegistry.RegisterForNavigation<PickUpOpenShiftRequestDetailsView, PickUpOpenShiftRequestDetailsViewModel>();
            containerRegistry.RegisterForNavigation<ShiftOpenSendRequestView, ShiftOpenSendRequestViewModel>();
            // Availability pages follow. Adding and editing share one view, so both flows navigate
            // to the same "AddOrEditAvailabilityView" key.
            containerRegistry.RegisterForNavigation<AddOrEditAvailabilityView, AddOrEditAvailabilityViewModel>();
            containerRegistry.RegisterForNavigation<AvailabilityView, AvailabilityViewModel>();
            containerRegistry.RegisterForNavigation<ScheduleGroupWorksiteShiftDetailsView, ScheduleGroupWorksiteShiftDetailsViewModel>();
            // Like "ScheduleFilters", this page has no View suffix, so callers must navigate to
            // "ManageSchedule" exactly.
            containerRegistry.RegisterForNavigation<ManageSchedule, ManageScheduleViewModel>();
            containerRegistry.RegisterForNavigation<ManageScheduleFiltersView, ManageScheduleFiltersViewModel>();
            // Each Select* view is a picker page whose key is its full class name, for example
            // "SelectEmployeeView".
            containerRegistry.RegisterForNavigation<SelectEmployeeView, SelectEmployeeViewModel>();
            containerRegistry.RegisterForNavigation<SelectLocationView, SelectLocationViewModel>();
            containerRegistry.RegisterForNavigation<SelectJobView, SelectJobViewModel>();
            containerRegistry.RegisterForNavigation<SelectDepartmentView, SelectDepartmentViewModel>();
            // Adding and editing a shift share one view, and a separate select page has its own
            // key "AddEditShiftSelectView".
            containerRegistry.RegisterForNavigation<AddEditShiftView, AddEditShiftViewModel>();
            containerRegistry.RegisterForNavigation<AddEditShiftSelectView, AddEditShiftSelectViewModel>();
            containerRegistry.RegisterForNavigation<PublishScheduleView, PublishScheduleViewModel>();
            containerRegistry.RegisterForNavigation<SelectActivityTypeView, SelectActivityTypeViewModel>();
            containerRegistry.RegisterForNavigation<SelectWorkSiteView, SelectWorkSiteViewModel>();
            // Request-management pages come last, ending with the reject-reason page under the key
            // "RejectReasonView".
            containerRegistry.RegisterForNavigation<ManageRequestsView, ManageRequestsViewModel>();
            containerRegistry.RegisterForNavigation<ManageRequestDetailsView, ManageRequestDetailsViewModel>();
            containerRegistry.RegisterForNavigation<ManageScheduleRequestsFiltersView, ManageScheduleRequestsFiltersViewModel>();
            containerRegistry.RegisterForNavigation<RejectReasonView, RejectReasonViewModel>();
        }
    }
}
