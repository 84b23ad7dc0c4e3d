/*
 * Code-behind for a filter page where the user picks a start date, an end date and a coworker.
 * Tapping a field seeds its native picker and focuses it to open it. When a date is chosen, it is
 * checked against the opposite bound already stored in the view model. If the range is valid, the
 * date is written back as an en-US string; otherwise an alert is shown.
 */
using System;
using System.Globalization;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestsFiltersView : ContentPage
    {
        /// <summary>
        /// Shared by every handler; the dates live here as strings, not DateTime values.
        /// </summary>
        private RequestsFiltersViewModel _vm;

        public RequestsFiltersView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the XAML supplies BindingContext; a
            // context of another type makes this cast throw.
            _vm = (RequestsFiltersViewModel) BindingContext;
        }

        private void ChangeFromDatePickerFocus(object sender, System.EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Unfocusing an already focused picker first lets the Focus call below open it
                // again.
                if (fromDatePicker.IsFocused)
                {
                    fromDatePicker.Unfocus();
                }

                if(string.IsNullOrWhiteSpace(_vm.FromDate))
                {
                    // An unset start opens the picker 14 days before today, e.g. on the 6th when
                    // today is the 20th.
                    fromDatePicker.Date = DateTime.Today.AddDays(-14);
                }
                else
                {
                    // Parsed with en-US rules, matching the format SetFromDate stores.
                    fromDatePicker.Date = Convert.ToDateTime(_vm.FromDate, new CultureInfo("en-US"));
                }

                fromDatePicker.Focus();
            });

            
        }

        private void ChangeToDatePickerFocus(object sender, System.EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (toDatePicker.IsFocused)
                {
                    toDatePicker.Unfocus();
                }

                if (string.IsNullOrWhiteSpace(_vm.ToDate))
                {
                    // An unset end opens the picker one month after today.
                    toDatePicker.Date = DateTime.Today.Date.AddMonths(1);
                }
                else
                {
                    toDatePicker.Date = Convert.ToDateTime(_vm.ToDate, new CultureInfo("en-US"));
                }

                toDatePicker.Focus();
            });
        }

        private async void SetFromDate(object sender, EventArgs args)
        {
            CultureInfo provider = new CultureInfo("en-US");
            // With no stored ToDate any start is accepted; otherwise ToDate must be an en-US
            // MM/dd/yyyy string or ParseExact throws.
            DateTime toDate = string.IsNullOrWhiteSpace(_vm.ToDate) ? DateTime.MaxValue : DateTime.ParseExact(_vm.ToDate, "MM/dd/yyyy", provider);

            // Equal dates pass; a rejected start leaves the stored FromDate untouched.
            if (fromDatePicker.Date > toDate)
            {
                await App.Current.MainPage.DisplayAlert(null, TextHelper.GetText("StartDateCantBeGreaterThanEndDate"), TextHelper.GetText("Cancel"));
            }
            else
            {
                _vm.FromDate = DateTimeHelper.Get_enUS_DateString(fromDatePicker.Date);
            }
        }


        private async void SetToDate(object sender, EventArgs args)
        {
            CultureInfo provider = new CultureInfo("en-US");
            // Same rule as SetFromDate: with no stored FromDate any end is accepted; otherwise it
            // must be a valid MM/dd/yyyy string or this throws.
            DateTime fromDate = string.IsNullOrWhiteSpace(_vm.FromDate) ? DateTime.MinValue : DateTime.ParseExact(_vm.FromDate, "MM/dd/yyyy", provider);

            // A rejected end keeps the old ToDate and shows the same start-after-end message.
            if (toDatePicker.Date < fromDate)
            {
                await App.Current.MainPage.DisplayAlert(null, TextHelper.GetText("StartDateCantBeGreaterThanEndDate"), TextHelper.GetText("Cancel"));
            }
            else
            {
                _vm.ToDate = DateTimeHelper.Get_enUS_DateString(toDatePicker.Date);
            }
        }

        private async void ChangeCoWorkerPickerFocus(object sender, System.EventArgs e)
        {
            var CoWorkersList = _vm.CoWorkersOptions;

            // A null or empty option list shows an alert instead of opening an empty picker.
            if (CoWorkersList == null || CoWorkersList.Count == 0)
            {
                await App.Current.MainPage.DisplayAlert(null, TextHelper.GetText("NoResultsFound"), TextHelper.GetText("Cancel"));
            }
            else
            {
                // Uses the same unfocus-then-focus sequence as the date pickers, with no value to
                // seed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (CoWorkerPicker.IsFocused)
                    {
                        CoWorkerPicker.Unfocus();
                    }

                    CoWorkerPicker.Focus();
                });
            }
        }
    }
}
