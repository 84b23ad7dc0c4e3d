#nullable disable

using System.Globalization;
#if ANDROID
using Android.Views;
#endif
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ShiftTradeFiltersView : ContentPage
{
    private readonly ShiftTradeFiltersViewModel _vm;

    public ShiftTradeFiltersView(ShiftTradeFiltersViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        _vm = viewModel;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.OnNavigatedTo();
    }

    private async void ChangeEmployeePickerFocus(object sender, TappedEventArgs e)
    {
        // With no employees to choose from, a notice is shown instead of an empty picker.
        if (_vm.EmployeesPickerOptions.Count == 0)
        {
            await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert(null,
                TextHelper.GetText("NoResultsFound"), TextHelper.GetText("Cancel"));
        }
        else
        {
            // Queued on the main thread because the native view is touched here.
            MainThread.BeginInvokeOnMainThread(() =>
            {
#if ANDROID
                // Call PerformClick on the native control to ensure the picker opens
                if (EmployeePicker.Handler is Microsoft.Maui.Handlers.PickerHandler
                        platformHandler)
                {
                    platformHandler?.PlatformView?.PerformClick();
                }
#endif

                // Dropping focus first lets the Focus call below act even when the picker already
                // has focus.
                if (EmployeePicker.IsFocused)
                {
                    EmployeePicker.Unfocus();
                }

                EmployeePicker.Focus();
            });
        }
    }

    private void ChangeJobPickerFocus(object sender, TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            // Call PerformClick on the native control to ensure the picker opens
            if (JobPicker.Handler is Microsoft.Maui.Handlers.PickerHandler platformHandler)
            {
                platformHandler?.PlatformView?.PerformClick();
            }
#endif

            if (JobPicker.IsFocused)
            {
                JobPicker.Unfocus();
            }

            JobPicker.Focus();
        });
    }

    private void ChangeToDatePickerFocus(object sender, TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            // Call PerformClick on the native control to ensure the picker opens
            if (toDatePicker.Handler is Microsoft.Maui.Handlers.DatePickerHandler
                    platformHandler)
            {
                platformHandler?.PlatformView?.PerformClick();
            }
#endif

            if (toDatePicker.IsFocused)
            {
                toDatePicker.Unfocus();
            }

            if (string.IsNullOrWhiteSpace(_vm.ToDate))
            {
                toDatePicker.Date = DateTime.Today.Date;
            }
            else
            {
                // Parsed as en-US, the same way as the start date.
                toDatePicker.Date = Convert.ToDateTime(_vm.ToDate, new CultureInfo("en-US"));
            }

            toDatePicker.Focus();
        });
    }

    private void ChangeFromDatePickerFocus(object sender, TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            // Call PerformClick on the native control to ensure the picker opens
            if (fromDatePicker.Handler is Microsoft.Maui.Handlers.DatePickerHandler
                    platformHandler)
            {
                platformHandler?.PlatformView?.PerformClick();
            }
#endif

            if (fromDatePicker.IsFocused)
            {
                fromDatePicker.Unfocus();
            }

            // With no start date chosen yet, the picker opens on today.
            if (string.IsNullOrWhiteSpace(_vm.FromDate))
            {
                fromDatePicker.Date = DateTime.Today.Date;
            }
            else
            {
                // The view model keeps dates as en-US strings, so they are parsed with that
                // culture; a string in another format can throw here.
                fromDatePicker.Date = Convert.ToDateTime(_vm.FromDate, new CultureInfo("en-US"));
            }

            fromDatePicker.Focus();
        });
    }

    private void SetFromDate(object sender, DateChangedEventArgs e)
    {
        _vm.FromDate = DateTimeHelper.Get_enUS_DateString(fromDatePicker.Date.GetValueOrDefault());
        // Picking a start date always overwrites the end date and its upper limit with the start
        // plus 14 days, so 3 March gives 17 March for both and any earlier end choice is lost.
        _vm.ToDate = DateTimeHelper.Get_enUS_DateString(fromDatePicker.Date.GetValueOrDefault().AddDays(14));
        _vm.MaxAllowedToDate = DateTimeHelper.Get_enUS_DateString(fromDatePicker.Date.GetValueOrDefault().AddDays(14));
    }

    private void SetToDate(object sender, EventArgs args)
    {
        // Only the end date changes; the limit set from the start date stays.
        _vm.ToDate = DateTimeHelper.Get_enUS_DateString(toDatePicker.Date.GetValueOrDefault());
    }
}
