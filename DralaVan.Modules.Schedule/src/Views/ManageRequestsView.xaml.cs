/*
 * Reloads request data when the calendar changes month, or when a tapped cell's OldDate lies
 * outside the view model's week, but only while the All tab is showing. Each reload sets
 * IsLoading, calls GetAllRequests then GetAllRequestsMonthInfo, and clears IsLoading.
 */
using DralaVan.Modules.Schedule.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Common;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageRequestsView : ContentPage
    {
        #region VARIABLES

        public ManageRequestsViewModel _vm;

        #endregion VARIABLES


        #region CONSTRUCTORS

        public ManageRequestsView()
        {
            InitializeComponent();
            // The cast runs after InitializeComponent so it picks up the binding context set by
            // the markup.
            _vm = (ManageRequestsViewModel)BindingContext;
        }

        #endregion CONSTRUCTORS


        #region RADCALENDAR METHODS

        private void Calendar_MonthChanged(object sender, ValueChangedEventArgs<object> e)
        {
            if (_vm.IsAllTabShowing)
            {
                _vm.IsLoading = true;
                _vm.GetAllRequests();
                _vm.GetAllRequestsMonthInfo();
                _vm.IsLoading = false;
            }
        }

        private void Calendar_CellTapped(object sender, CalendarCell e)
        {
            // Dates equal to WeekStart or WeekEnd count as inside the week and trigger no reload.
            bool isDateStartingNextPage = _vm.OldDate < _vm.WeekStart || _vm.OldDate > _vm.WeekEnd;
            if (_vm.IsAllTabShowing && isDateStartingNextPage)
            {
                _vm.IsLoading = true;
                _vm.GetAllRequests();
                _vm.GetAllRequestsMonthInfo();
                _vm.IsLoading = false;
            }
        }

        #endregion RADCALENDAR METHODS
    }
}
