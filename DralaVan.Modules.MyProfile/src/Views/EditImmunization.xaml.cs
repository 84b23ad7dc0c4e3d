using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Handlers;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.MyProfile.Views
{
    public partial class EditImmunization : ContentPage
    {
        private EditImmunizationViewModel _vm;
        public EditImmunization(EditImmunizationViewModel vm)
        {
            InitializeComponent();
            documentsList.ItemTemplate = CreateDocumentTemplate();

            _vm = vm;
            BindingContext = vm;

        }

        /// <summary>
        /// Async void override: the page awaits the view model's navigation work before syncing the
        /// final dose date, so the picker-derived date is written only after that load finishes;
        /// exceptions here are not observable by the caller.
        /// </summary>
        protected async override void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);

            await _vm.OnNavigatedTo();
            // Overwrites FinalImmunizationDate with whatever the final date picker currently
            // shows, then revalidates, so a stored final date is replaced by the picker value on
            // every navigation to this page.
            SetFinalDoseDate();
        }

        /// <summary>
        /// Each Set*Date helper copies a picker's date into both the selected and the stored
        /// view-model string in en-US format, then revalidates the record.
        /// </summary>
        private void SetFirstDoseDate()
        {
            _vm.SelectedFirstDoseDate = _vm.FirstImmunizationDate = DateTimeHelper.Get_enUS_DateString(immFirstDatePicker.Date ?? DateTime.Today);
            _vm.ValidateRecord();
        }

        private void SetFinalDoseDate()
        {
            _vm.SelectedFinalDoseDate = _vm.FinalImmunizationDate = DateTimeHelper.Get_enUS_DateString(immFinalDatePicker.Date ?? DateTime.Today);
            _vm.ValidateRecord();
        }

        private void SetTestDoseDate()
        {
            _vm.SelectedTestDate = _vm.TestDate = DateTimeHelper.Get_enUS_DateString(testResultDatePicker.Date ?? DateTime.Today);
            _vm.ValidateRecord();
        }

        /// <summary>
        /// Unfocusing first lets Focus() raise a fresh focus event when the picker already had
        /// focus; the native click only runs if the handler is a DatePickerHandler.
        /// </summary>
        private void ChangeFilterPickerFocus(object sender, EventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (pkrFilter.IsFocused)
                {
                    pkrFilter.Unfocus();
                }

                pkrFilter.Focus();

#if ANDROID
                if (pkrFilter.Handler is DatePickerHandler datePickerHandler)
                {
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif
            });
        }

        private void ChangeManufacturerPickerFocus(object sender, EventArgs e)
        {

            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (pkrManufacturerFilter.IsFocused)
                {
                    pkrManufacturerFilter.Unfocus();
                }

                pkrManufacturerFilter.Focus();


#if ANDROID
                if (pkrManufacturerFilter.Handler is DatePickerHandler datePickerHandler)
                {
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif
            });
        }

        /// <summary>
        /// Seeds an empty first dose date before opening the picker: it takes the final dose date
        /// when one exists, otherwise today, so the picker opens on a sensible date.
        /// </summary>
        private void ChangeFirstDatePickerFocus(object sender, EventArgs e)
        {
            // The first test uses IsNullOrEmpty and the fallback uses IsNullOrWhiteSpace, so a
            // whitespace-only first date with a final date set falls through to today.
            if (string.IsNullOrEmpty(_vm.FirstImmunizationDate) && !string.IsNullOrWhiteSpace(_vm.FinalImmunizationDate))
            {
                _vm.SelectedFirstDoseDate = _vm.FirstImmunizationDate = _vm.FinalImmunizationDate;
            }
            else if (string.IsNullOrWhiteSpace(_vm.FirstImmunizationDate))
            {
                _vm.SelectedFirstDoseDate = _vm.FirstImmunizationDate = DateTimeHelper.Get_enUS_DateString(DateTime.Now);
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (immFirstDatePicker.IsFocused)
                {
                    immFirstDatePicker.Unfocus();
                }


                // Dates are stored as en-US strings, so parsing must use the same culture; parsing
                // with the device culture could swap day and month, e.g. "03/04/2024" read as 3
                // April instead of March 4.
                immFirstDatePicker.Date = Convert.ToDateTime(_vm.FirstImmunizationDate, new CultureInfo("en-US"));
                immFirstDatePicker.Focus();

#if ANDROID
                if (immFirstDatePicker.Handler is DatePickerHandler datePickerHandler)
                {
                    immFirstDatePicker.Date = Convert.ToDateTime(_vm.FirstImmunizationDate, new CultureInfo("en-US"));
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif
            });
        }

        /// <summary>
        /// Unlike the first date picker, the native click runs before Focus() here, and an empty
        /// final date opens on today without writing back to the view model.
        /// </summary>
        private void ChangeFinalDatePickerFocus(object sender, EventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (immFinalDatePicker.IsFocused)
                {
                    immFinalDatePicker.Unfocus();
                }

                if (string.IsNullOrWhiteSpace(_vm.FinalImmunizationDate))
                {
                    immFinalDatePicker.Date = DateTime.Today.Date;
                }
                else
                {
                    immFinalDatePicker.Date = Convert.ToDateTime(_vm.FinalImmunizationDate, new CultureInfo("en-US"));
                }

#if ANDROID
                if (immFinalDatePicker.Handler is DatePickerHandler datePickerHandler)
                {
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif

                immFinalDatePicker.Focus();

            });
        }

        private void ChangeExemptionPickerFocus(object sender, EventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (ExemptionPkrFilter.IsFocused)
                {
                    ExemptionPkrFilter.Unfocus();
                }

                ExemptionPkrFilter.Focus();


#if ANDROID
                if (ExemptionPkrFilter.Handler is DatePickerHandler datePickerHandler)
                {
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif
            });
        }
        private void ChangeNAPickerFocus(object sender, EventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (ImmunizationNAReasonPkrFilter.IsFocused)
                {
                    ImmunizationNAReasonPkrFilter.Unfocus();
                }

                ImmunizationNAReasonPkrFilter.Focus();


#if ANDROID
                if (ImmunizationNAReasonPkrFilter.Handler is DatePickerHandler datePickerHandler)
                {
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif
            });
        }

        /// <summary>
        /// Same ordering as the final date picker: an empty test date opens on today, otherwise on
        /// the stored en-US date.
        /// </summary>
        private void ChangeTestDatePickerFocus(object sender, EventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (testResultDatePicker.IsFocused)
                {
                    testResultDatePicker.Unfocus();
                }

                if (string.IsNullOrWhiteSpace(_vm.TestDate))
                {
                    testResultDatePicker.Date = DateTime.Today.Date;
                }
                else
                {
                    testResultDatePicker.Date = Convert.ToDateTime(_vm.TestDate, new CultureInfo("en-US"));
                }

#if ANDROID
                if (testResultDatePicker.Handler is DatePickerHandler datePickerHandler)
                {
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif

                testResultDatePicker.Focus();

            });
        }

        private void FirstDoseDateChanged(object sender, System.EventArgs args)
        {
            _vm.SelectedFirstDoseDate = _vm.FirstImmunizationDate = DateTimeHelper.Get_enUS_DateString(immFirstDatePicker.Date ?? DateTime.Today);
            _vm.ValidateRecord();
        }

        private void FinalDoseDateChanged(object sender, System.EventArgs args)
        {
            _vm.SelectedFinalDoseDate = _vm.FinalImmunizationDate = DateTimeHelper.Get_enUS_DateString(immFinalDatePicker.Date ?? DateTime.Today);
            _vm.ValidateRecord();
        }

        private void TestDateChanged(object sender, System.EventArgs args)
        {
            _vm.SelectedTestDate = _vm.TestDate = DateTimeHelper.Get_enUS_DateString(testResultDatePicker.Date ?? DateTime.Today);
            _vm.ValidateRecord();
        }

        /// <summary>
        /// Leaving the final date picker also commits its date, so closing it without changing the
        /// value still stores the displayed date.
        /// </summary>
        private void immFinalDatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            _vm.SelectedFinalDoseDate = _vm.FinalImmunizationDate = DateTimeHelper.Get_enUS_DateString(immFinalDatePicker.Date ?? DateTime.Today);
            _vm.ValidateRecord();
        }

        /// <summary>
        /// A manufacturer change rewrites all three dates from the pickers, each followed by
        /// validation, so the record is rechecked against the new manufacturer.
        /// </summary>
        private void pkrManufacturerFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFinalDoseDate();
            SetFirstDoseDate();
            SetTestDoseDate();
        }
    }
}
