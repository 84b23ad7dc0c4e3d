using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared.Services;
namespace DralaVan.Modules.Schedule.Views;

public partial class AddOrEditAvailabilityView : ContentPage
{
    private AddOrEditAvailabilityViewModel _vm;

    /// <summary>
    /// The view model is both the binding context and kept in a field, so the code-behind handlers
    /// can read and write it directly.
    /// </summary>
    public AddOrEditAvailabilityView(AddOrEditAvailabilityViewModel viewModel)
    {
        InitializeComponent();
        // Kept before the binding context: the pickers' handlers run as soon as the bindings set
        // their values.
        _vm = viewModel;
        BindingContext = viewModel;
    }

    protected override void OnNavigatedTo(Microsoft.Maui.Controls.NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // The view model's navigation hook runs after the base page has finished its own handling.
        _vm.OnNavigatedTo();
    }

    private void ChangeAvailabilityTypesPickerFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        // Everything runs on the main thread because the native picker can only be opened and
        // focused from the UI thread. PerformClick opens the native dialog, and the unfocus then
        // focus sequence makes the focus change again even when the picker already had focus.
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (AvailabilityTypesPicker.Handler is Microsoft.Maui.Handlers.PickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (AvailabilityTypesPicker.IsFocused)
                AvailabilityTypesPicker.Unfocus();

            AvailabilityTypesPicker.Focus();
        });
    }

    private void ChangeStartDaysPickerFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (StartDaysPicker.Handler is Microsoft.Maui.Handlers.PickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (StartDaysPicker.IsFocused)
                StartDaysPicker.Unfocus();

            StartDaysPicker.Focus();
        });
    }

    private void FromTimePicker_PropertyChangedAsync(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_vm != null)
        {
            if (e.PropertyName == nameof(TimePicker.Time))
            {
                // An end time of exactly midnight (0 minutes) counts as "no end time chosen yet",
                // so any start is accepted. For example, with the end at 00:00, a start of 09:00
                // passes without a warning.
                if (_vm.SelectedWeeklyEndTime.TimeOfDay.TotalMinutes>0)
                {
                    // The comparison is strict, so a start equal to the end is accepted. Only a
                    // start later than the end is refused.
                    if (fromTimePicker.Time > _vm.SelectedWeeklyEndTime.TimeOfDay)
                    {
                        // When the start is refused, the method returns before the view model's
                        // start time is updated, so the view model keeps its previous start time.
                        _vm.DisplayWarningMessage("StartTimeCantBeGreaterThanEndTime").ConfigureAwait(true);
                        return;
                    }
                }
                // Only the picker's time of day is kept, and it is anchored to today's date. For
                // example, 09:30 becomes today at 09:30.
                _vm.SelectedWeeklyStartTime = DateTime.Today.Add(fromTimePicker.Time.GetValueOrDefault());
            }
        }
    }

    private void ChangeFromTimePickerFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (fromTimePicker.Handler is Microsoft.Maui.Handlers.TimePickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (fromTimePicker.IsFocused)
                fromTimePicker.Unfocus();

            fromTimePicker.Focus();
        });
    }

    private void ToTimePicker_PropertyChangedAsync(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_vm != null)
        {
            if (e.PropertyName == nameof(TimePicker.Time))
            {
                // This mirrors the start check. A start of midnight counts as unset, so any end
                // time is accepted.
                if (_vm.SelectedWeeklyStartTime.TimeOfDay.TotalMinutes > 0)
                {
                    // The comparison is strict, so an end equal to the start is accepted.
                    if (toTimePicker.Time < _vm.SelectedWeeklyStartTime.TimeOfDay)
                    {
                        _vm.DisplayWarningMessage("StartTimeCantBeGreaterThanEndTime").ConfigureAwait(true);
                        return;
                    }
                }
                // The end time is stored as today plus the picked time, the same way the start
                // time is, so the two values can be compared by TimeOfDay.
                _vm.SelectedWeeklyEndTime = DateTime.Today.Add(toTimePicker.Time.GetValueOrDefault());
               
            }
        }
    }

    private void ChangeToTimePickerFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (toTimePicker.Handler is Microsoft.Maui.Handlers.TimePickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (toTimePicker.IsFocused)
                toTimePicker.Unfocus();
            else
                toTimePicker.Time = _vm.SelectedWeeklyEndTime.TimeOfDay;

            toTimePicker.Focus();
        });
    }

    private void SetCustomAvailabiltyStartDate(object sender, Microsoft.Maui.Controls.DateChangedEventArgs e)
    {
        _vm.CustomAvailabiltyStartDate = customAvailabiltyStartDate.Date.GetValueOrDefault();
        // If the new start date is later than the stored end date, the end date is moved up to
        // match it, so the range never ends before it starts.
        if (customAvailabiltyStartDate.Date>Convert.ToDateTime(_vm.CustomAvailabiltyEndDate))
        {
            _vm.CustomAvailabiltyEndDate = customAvailabiltyStartDate.Date.GetValueOrDefault();
        }
    }

    private void ChangeCustomAvailabiltyStartDateFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (customAvailabiltyStartDate.Handler is Microsoft.Maui.Handlers.DatePickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (customAvailabiltyStartDate.IsFocused)
                customAvailabiltyStartDate.Unfocus();

            // The picker is reset to the view model's start date before it regains focus, so the
            // dialog opens on the stored value.
            customAvailabiltyStartDate.Date = _vm.CustomAvailabiltyStartDate.Date;

            customAvailabiltyStartDate.Focus();
        });
    }

    private void ChangeStartTimeCustomAvailabiltyPickerFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (tpStartTimeCustomAvailabiltyTimePicker.Handler is Microsoft.Maui.Handlers.TimePickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (tpStartTimeCustomAvailabiltyTimePicker.IsFocused)
                tpStartTimeCustomAvailabiltyTimePicker.Unfocus();
            else
                tpStartTimeCustomAvailabiltyTimePicker.Time = _vm.SelectedStartTimeCustomAvailability.TimeOfDay;

            tpStartTimeCustomAvailabiltyTimePicker.Focus();
        });
    }

    private void toStartTimeCustomAvailabiltyTimePicker_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // This handler fires for every property change on the picker, so anything other than Time
        // is ignored.
        if (e.PropertyName != nameof(TimePicker.Time)) return;

        if (_vm != null)
        {
            var rawDuration = tpStartTimeCustomAvailabiltyTimePicker.Time.GetValueOrDefault();
            // Today's date plus the picked time of day. For example, 14:15 becomes today at 14:15.
            var timeToSend = DateTime.Today + rawDuration;
            _vm.SelectedStartTimeCustomAvailability = timeToSend;
        }

    }
    private void ChangeEndTimeCustomAvailabiltyPickerFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (tpEndTimeCustomAvailabiltyTimePicker.Handler is Microsoft.Maui.Handlers.TimePickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (tpEndTimeCustomAvailabiltyTimePicker.IsFocused)
                tpEndTimeCustomAvailabiltyTimePicker.Unfocus();
            else
                tpEndTimeCustomAvailabiltyTimePicker.Time = _vm.SelectedEndTimeCustomAvailability.TimeOfDay;

            tpEndTimeCustomAvailabiltyTimePicker.Focus();
        });
    }

    private void toEndTimeCustomAvailabiltyTimePicker_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(TimePicker.Time)) return;

        if (_vm != null)
        {
            var rawDuration = tpEndTimeCustomAvailabiltyTimePicker.Time.GetValueOrDefault();
            var timeToSend = DateTime.Today + rawDuration;
            _vm.SelectedEndTimeCustomAvailability = timeToSend;
        }
    }

    private void ChangeRepeatOptionsPickerFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (RepeatOptionsPicker.Handler is Microsoft.Maui.Handlers.PickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (RepeatOptionsPicker.IsFocused)
                RepeatOptionsPicker.Unfocus();

            RepeatOptionsPicker.Focus();
        });
    }

    private void SetCustomAvailabiltyEndDate(object sender, Microsoft.Maui.Controls.DateChangedEventArgs e)
    {
        _vm.CustomAvailabiltyEndDate = customAvailabiltyEndDate.Date.GetValueOrDefault();
    }

    private void ChangeCustomAvailabiltyEndDateFocus(object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
#if ANDROID
            if (customAvailabiltyEndDate.Handler is Microsoft.Maui.Handlers.DatePickerHandler handler)
                handler.PlatformView.PerformClick();
#endif

            if (customAvailabiltyEndDate.IsFocused)
                customAvailabiltyEndDate.Unfocus();

            // The end date is converted with the en-US culture, so the conversion does not depend
            // on the device's regional settings.
            customAvailabiltyEndDate.Date = Convert.ToDateTime(_vm.CustomAvailabiltyEndDate, new System.Globalization.CultureInfo("en-US"));

            customAvailabiltyEndDate.Focus();
        });
    }
}
