/*
 * Forwards list-scroll and calendar events from this schedule page to the view model held in its
 * BindingContext. The scroll handlers load the next page of shifts or open shifts when the last
 * item appears, and the calendar handlers reload the weekly schedule.
 */
using Xamarin.Forms;
using DralaVan.Modules.Schedule.ViewModels;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Common;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class ManageSchedule : ContentPage
    {
        public ManageScheduleViewModel _vm;
        public ManageSchedule()
        {
            InitializeComponent();
            // The scroll handlers re-read BindingContext, but the calendar handlers use this
            // cached value.
            _vm = (ManageScheduleViewModel)BindingContext;
        }

        void ScrollManageScheduleShiftsList(object sender, ItemVisibilityEventArgs e)
        {
            _vm = (ManageScheduleViewModel)BindingContext;
            // Paging continues only while the count fills every page so far, e.g. size 20 on page
            // 2 needs at least 40.
            if (_vm.ManageScheduleEvents != null && _vm.ShiftsCount >= _vm.PAGE_SIZE * _vm.PAGE_NUMBER_Shifts)
            {
                // Only the final row becoming visible requests the next page.
                if (e.Item == _vm.ManageScheduleEvents[_vm.ManageScheduleEvents.Count - 1])
                {
                    _vm.PopulateScheduleListItems();
                }
            }
        }

        void ScrollManageScheduleOpenShiftsList(object sender, ItemVisibilityEventArgs e)
        {
            _vm = (ManageScheduleViewModel)BindingContext;
            if (_vm.OpenShifts != null && _vm.OpenShiftsCount >= _vm.PAGE_SIZE * _vm.PAGE_NUMBER_Open_Shifts)
            {
                if (e.Item == _vm.OpenShifts[_vm.OpenShifts.Count - 1])
                {
                    _vm.PopulateOpenShiftsListItems();
                }
            }
        }

        private void Calendar_MonthChanged(object sender, ValueChangedEventArgs<object> e)
        {
            _vm.IsLoading = true;
            _vm.GetWeeklyScheduleByEmployeeModel();
            _vm.IsLoading = false;
        }

        private void Calendar_CellTapped(object sender, CalendarCell e)
        {
            // Taps within WeekStart..WeekEnd trigger no reload.
            if ((_vm.OldDate < _vm.WeekStart) || (_vm.OldDate > _vm.WeekEnd)) //If change from other week to visible Week --> Populate list
            {
                _vm.IsLoading = true;
                _vm.GetWeeklyScheduleByEmployeeModel();
                _vm.IsLoading = false;
            }
        }
    }
}
