/*
 * Registers the time card module's screens with the Prism container so that each can be reached by
 * region navigation, pairing every view with the view model it should get. Prism calls
 * RegisterTypes before OnInitialized when it loads the module, and all of the work here happens in
 * RegisterTypes.
 */
using Prism.Ioc;
using Prism.Modularity;
using DralaVan.Modules.TimeCard.Views;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard
{
    public class TimeCardModule : IModule
    {
        /// <summary>
        /// Nothing is placed into any region at startup, so these screens appear only when
        /// something navigates to them.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        /// <summary>
        /// With no name argument, each view is registered under its class name, which is the key
        /// callers must pass to navigate to it.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            
            // The Views prefix makes the name bind to the view type rather than the namespace that
            // is also called TimeCard.
            containerRegistry.RegisterForNavigation<Views.TimeCard, TimeCardViewModel>();
            containerRegistry.RegisterForNavigation<PayPeriodTimeCard, PayPeriodTimeCardViewModel>();
            containerRegistry.RegisterForNavigation<TimeCardDetails, TimeCardDetailsViewModel>();
            containerRegistry.RegisterForNavigation<ManageTimeCardDetails, ManageTimeCardDetailsViewModel>();
            containerRegistry.RegisterForNavigation<PunchSurvey, PunchSurveyViewModel>();
            containerRegistry.RegisterForNavigation<MissedPunch, MissedPunchViewModel>();
            containerRegistry.RegisterForNavigation<DetailedPunch, DetailedPunchViewModel>();
            containerRegistry.RegisterForNavigation<ManageEmployeePayPeriod, ManageEmployeePayPeriodViewModel>();
            containerRegistry.RegisterForNavigation<AcknowledgeException, AcknowledgeExceptionViewModel>();
            containerRegistry.RegisterForNavigation<HandleMissedPunch, HandleMissedPunchViewModel>();
            containerRegistry.RegisterForNavigation<AddPunchOrHours, AddPunchOrHoursViewModel>();
            containerRegistry.RegisterForNavigation<AddPayItem, AddPayItemViewModel>();
            containerRegistry.RegisterForNavigation<BulkPunchByAllocation, BulkPunchByAllocationViewModel>();
            containerRegistry.RegisterForNavigation<BulkPunchMultipleDates, BulkPunchMultipleDatesViewModel>();
            containerRegistry.RegisterForNavigation<CreateUniqueBulkPunches, CreateUniqueBulkPunchesViewModel>();
            containerRegistry.RegisterForNavigation<MealAttestation, MealAttestationViewModel>();
            containerRegistry.RegisterForNavigation<CreateBulkHours, CreateBulkHoursViewModel>();
            containerRegistry.RegisterForNavigation<PunchPayItemAttestation, PunchPayItemAttestationViewModel>();
            containerRegistry.RegisterForNavigation<EmployeeAddEditPunchOrHours, EmployeeAddEditPunchOrHoursViewModel>();
        }
    }
}
