/*
 * Code-behind for a schedule page that binds a ScheduleViewModel, gives it the page's three
 * collection views, refreshes it on navigation, and loads more schedule, team or pick-up items
 * when each list's scroll event fires.
 */
using System;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class ScheduleView : ContentPage
    {
        public ScheduleViewModel _vm;
        public ScheduleView(ScheduleViewModel vm)
        {
            InitializeComponent();

            BindingContext = vm;
            _vm = vm;

            // InitializeComponent must run first, since it creates these named collection views
            // that the view model then drives directly.
            _vm._scheduleCollectionView = scheduleCollectionView;
            _vm._pickUpCollectionView = pickUpCollectionView;
            _vm._teamCollectionView = teamCollectionView;
        }

        protected override void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);

            // When the view model sets this flag, returning to the page keeps the current lists
            // instead of reloading them.
            if (!_vm.DoNotRefreshOnBackNavigation)
            {
                _vm.OnNavigatedTo();
            }
        }

        private void ScrollScheduleList(object sender, EventArgs e)
        {
            _vm = (ScheduleViewModel)BindingContext;

            // Loads more only once the list holds at least PAGE_SIZE times the page number items:
            // with PAGE_SIZE 20 and page 2, a count of 40 loads, 39 does not.
            if (_vm.ScheduleAdjusted != null && _vm.ScheduleCount >= _vm.PAGE_SIZE * _vm.PAGE_NUMBER_Schedule)
            {
                _vm.PopulateScheduleList(_vm._sortedSchedule, _vm.PAGE_NUMBER_Schedule, _vm.ScheduleAdjusted);
            }
        }

        private void ScrollTeamScheduleList(object sender, EventArgs e)
        {
            _vm = (ScheduleViewModel)BindingContext;

            // Same threshold rule, using the team list's count and page number.
            if (_vm.TeamAdjusted != null && _vm.TeamScheduleCount >= _vm.PAGE_SIZE * _vm.PAGE_NUMBER_TeamSchedule)
            {
                _vm.PopulateScheduleList(_vm._sortedTeamSchedule, _vm.PAGE_NUMBER_TeamSchedule, _vm.TeamAdjusted);
            }
        }

        private void ScrollPickUpScheduleList(object sender, EventArgs e)
        {
            _vm = (ScheduleViewModel)BindingContext;

            if (_vm.PickUpAdjusted != null && _vm.PickUpScheduleCount >= _vm.PAGE_SIZE * _vm.PAGE_NUMBER_PickUpSchedule)
            {
                _vm.PopulateScheduleList(_vm._sortedPickUpSchedule, _vm.PAGE_NUMBER_PickUpSchedule, _vm.PickUpAdjusted);
            }
        }
    }
}
