/*
 * A manager dashboard page that hosts several child views and reloads each one when the dashboard
 * view model raises that section's update event. Each child view brings its own view model as its
 * binding context. The constructor takes the injected dashboard view model, reads each child view
 * model from its view, and subscribes one handler per event. Each handler awaits a load or refresh
 * on its child. Navigation to the page drives the dashboard view model's initialization, and
 * appearing passes a notification on to four of the child views.
 */
using System;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.ManageEmployees.Messages;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.Dashboard.Views
{
    public partial class ManagerDashboard : ContentPage
    {
        /// <summary>
        /// These are read from the child views' BindingContext in the constructor, so they are the
        /// instances those views were bound to at construction time.
        /// </summary>
        private ManageTimeOffViewModel _vmTimeOff;
        private MyTeamViewModel _vmMyTeam;
        private ManageTimeCardsViewModel _vmManageTimeCards;
        private ManageCriticalExceptionsViewModel _vmManageCriticalExceptions;
        private ManageNonCriticalExceptionsViewModel _vmManageNonCriticalExceptions;
        private ManageMissedPunchRequestsViewModel _vmManageMissedPunchRequests;
        private ManagePunchLocationRestrictionsViewModel _vmManagePunchLocationRestrictions;
        private ManagerDashboardViewModel _vm;
        

        public ManagerDashboard(ManagerDashboardViewModel vm)
        {
            // This call must come first because it creates the named child views that the casts
            // below read; a child whose BindingContext is of another type makes its cast throw.
            InitializeComponent();
            
            BindingContext = vm;
            _vm = vm;

            _vmTimeOff = (ManageTimeOffViewModel)vwManageTimeOff.BindingContext;
            _vmMyTeam = (MyTeamViewModel)vwMyTeam.BindingContext;
            _vmManageTimeCards = (ManageTimeCardsViewModel)vwManageTimeCards.BindingContext;
            _vmManageTimeCards = (ManageTimeCardsViewModel)vwManageTimeCards.BindingContext;
            _vmManageCriticalExceptions = (ManageCriticalExceptionsViewModel)vwManageCriticalExceptions.BindingContext;
            _vmManageNonCriticalExceptions = (ManageNonCriticalExceptionsViewModel)vwManageNonCriticalExceptions.BindingContext;
            _vmManageMissedPunchRequests = (ManageMissedPunchRequestsViewModel)vwManageMissedPunchRequests.BindingContext;
            _vmManagePunchLocationRestrictions = (ManagePunchLocationRestrictionsViewModel)vwManagePunchLocationRestrictions.BindingContext;

            // Each dashboard event is routed to exactly one child view model's reload method
            // below.
            _vm.UpdateTimeOff += UpdateTimeOff;
            _vm.UpdateMyTeam += UpdateMyTeam;
            _vm.UpdateTimeCards += UpdateTimeCards;
            _vm.UpdateCriticalExceptions += UpdateCriticalExceptions;
            _vm.UpdateNonCriticalExceptions += UpdateNonCriticalExceptions;
            _vm.UpdateMissedPunchRequests += UpdateMissedPunchRequests;
            _vm.UpdatePunchLocationRestrictions += UpdatePunchLocationRestrictions;
        }

        private async void UpdateTimeOff(object sender, EventArgs e)
        {
            await _vmTimeOff.InitializeData();
        }

        private async void UpdateMyTeam(object sender, EventArgs e)
        {
            await _vmMyTeam.LoadData();
            
            // The scroll message is sent only when the reloaded team is non-null, the search
            // result list is visible, and the dashboard reports the team section as the one being
            // viewed; otherwise the data reloads with no scroll.
            if (_vmMyTeam.MyTeam != null && lvSearchResults.IsVisible && _vm.IsCurrentlyViewingMyTeam)
            {
                WeakReferenceMessenger.Default.Send(new ScrollTeamMessage());
            }
        }

        private async void UpdateTimeCards(object sender, EventArgs e)
        {
            await _vmManageTimeCards.RefreshTimeCardApprovalsData();
        }

        private async void UpdateCriticalExceptions(object sender, EventArgs e)
        {
            await _vmManageCriticalExceptions.LoadData();
        }

        private async void UpdateNonCriticalExceptions(object sender, EventArgs e)
        {
            await _vmManageNonCriticalExceptions.LoadData();
        }

        private async void UpdateMissedPunchRequests(object sender, EventArgs e)
        {
            await _vmManageMissedPunchRequests.LoadData();
        }

        private async void UpdatePunchLocationRestrictions(object sender, EventArgs e)
        {
            await _vmManagePunchLocationRestrictions.LoadData();
        }
        
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Only these four child views get a PageAppearing call each time the page appears; the
            // time off, team and time card views get none, and the null-conditional calls skip any
            // view that is null.
            vwManageCriticalExceptions?.PageAppearing();
            vwManageNonCriticalExceptions?.PageAppearing();
            vwManageMissedPunchRequests?.PageAppearing();
            vwManagePunchLocationRestrictions?.PageAppearing();
        }
        
        protected override async void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);

            // While this flag is false, navigation runs a full initialize and then sets it true,
            // so later navigations skip this block. For example, on a first visit with the flag
            // false, both calls run and the flag becomes true; on a return visit the block is
            // skipped.
            if (!_vm.DoNotRefreshOnBackNavigation)
            {
                _vm.Initialize();
                _vm.OnNavigatedTo();

                _vm.DoNotRefreshOnBackNavigation = true;
            }

            // RefreshData forces the same two calls on any navigation; when both conditions hold,
            // Initialize and OnNavigatedTo run twice in one navigation.
            if (_vm.RefreshData)
            {
                _vm.Initialize();
                _vm.OnNavigatedTo();
            }
        }
    }
}
