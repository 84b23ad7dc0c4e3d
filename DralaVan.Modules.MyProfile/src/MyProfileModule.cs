/*
 * Registers each profile page with its view model for Prism navigation, so the page can be opened
 * by its navigation name and gets its view model from the container. Registration is the module's
 * only setup, and OnInitialized does nothing.
 */
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Modules.MyProfile.Views;
using Prism.Ioc;
using Prism.Modularity;
using MyProfileViewModel = DralaVan.Modules.MyProfile.ViewModels.MyProfileViewModel;

namespace DralaVan.Modules.MyProfile
{
    public class MyProfileModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider) { }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The view is written as Views.MyProfile because inside this namespace a bare
            // MyProfile would resolve to the DralaVan.Modules.MyProfile namespace rather than to
            // the view type.
            containerRegistry.RegisterForNavigation<Views.MyProfile, MyProfileViewModel>();
            containerRegistry.RegisterForNavigation<EmergencyContacts, EmergencyContactsViewModel>();
            containerRegistry.RegisterForNavigation<EmergencyContactEdit, EmergencyContactEditViewModel>();
            containerRegistry.RegisterForNavigation<ImmunizationRecords, ImmunizationRecordsViewModel>();
            containerRegistry.RegisterForNavigation<EditImmunization, EditImmunizationViewModel>();
            containerRegistry.RegisterForNavigation<EditContact, EditContactViewModel>();
            containerRegistry.RegisterForNavigation<EditPersonalInfo, EditPersonalInfoViewModel>();
            containerRegistry.RegisterForNavigation<PendingChanges, PendingChangesViewModel>();
            containerRegistry.RegisterForNavigation<CancelPendingChanges, CancelPendingChangesViewModel>();
        }
    }
}
