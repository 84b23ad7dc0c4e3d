using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;
#pragma warning disable

public partial class CreateUniqueBulkPunches
{
    private CreateUniqueBulkPunchesViewModel _vm;
    /// <summary>
    /// Day row whose start or end time the shared picker is editing; replaced on every tap from the
    /// tapped view's BindingContext.
    /// </summary>
    PayPeriodHours payPeriodHours = new PayPeriodHours();

    bool hasTimeSelection = false;
    bool isSeedingTime = false;
    /// <summary>
    /// Which field the next picker change applies to: true for punch-in, false for punch-out.
    /// </summary>
    bool isStartDate = true;

    public CreateUniqueBulkPunches(CreateUniqueBulkPunchesViewModel vm)
    {
        InitializeComponent();
        _vm = vm;
        BindingContext = _vm;

        // One hidden picker serves all rows, so every Time change is routed through UpdateTime
        // with the current row and field.
        tpTimePicker.PropertyChanged += UpdateTime;
        tpTimePicker.Unfocused += TimePicker_Unfocused;
        BindableLayout.SetItemTemplate(slPayPeriods, CreatePayPeriodTemplate());
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.Initialize();
    }

    private void ChangeTimePickerFocus(object sender, TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Closes the picker while it still points at the row being edited, so its Unfocused
            // validates that row.
            if (tpTimePicker.IsFocused) tpTimePicker.Unfocus();
            isStartDate = true;
            if (sender is StackLayout stackLayout)
            {
                payPeriodHours = new PayPeriodHours();
                payPeriodHours = stackLayout.BindingContext as PayPeriodHours;
                // Unfocus first so the Time assignment below seeds the picker for the new row
                // instead of landing on an open dialog.
                if (tpTimePicker.IsFocused) tpTimePicker.Unfocus();
                if (payPeriodHours != null)
                {
                    // A row with no start yet seeds the picker with midnight, since
                    // GetValueOrDefault gives DateTime.MinValue.
                    isSeedingTime = true;
                    tpTimePicker.Time = payPeriodHours.StartDate.GetValueOrDefault().TimeOfDay;
                    isSeedingTime = false;
                }
            }

            if (sender is Frame frame)
            {
                payPeriodHours = new PayPeriodHours();
                payPeriodHours = frame.BindingContext as PayPeriodHours;
                if (tpTimePicker.IsFocused) tpTimePicker.Unfocus();
                if (payPeriodHours != null)
                {
                    isSeedingTime = true;
                    tpTimePicker.Time = payPeriodHours.StartDate.GetValueOrDefault().TimeOfDay;
                    isSeedingTime = false;
                }
            }

            // Opens the native Android picker dialog directly; Focus alone may not open it.
            if (tpTimePicker.Handler is Microsoft.Maui.Handlers.TimePickerHandler handler)
            {
#if ANDROID
                handler.PlatformView.PerformClick();
#endif
            }
            tpTimePicker.Focus();
        });

    }

    private void ChangeEndTimePickerFocus(object sender, TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (tpTimePicker.IsFocused) tpTimePicker.Unfocus();
            isStartDate = false;
            if (sender is StackLayout stackLayout)
            {
                payPeriodHours = new PayPeriodHours();
                payPeriodHours = stackLayout.BindingContext as PayPeriodHours;
                if (tpTimePicker.IsFocused) tpTimePicker.Unfocus();
                if (payPeriodHours != null)
                {
                    isSeedingTime = true;
                    tpTimePicker.Time = payPeriodHours.EndDate.GetValueOrDefault().TimeOfDay;
                    isSeedingTime = false;
                }
            }

            if (sender is Frame frame)
            {
                payPeriodHours = new PayPeriodHours();
                payPeriodHours = frame.BindingContext as PayPeriodHours;
                if (tpTimePicker.IsFocused) tpTimePicker.Unfocus();
                if (payPeriodHours != null)
                {
                    isSeedingTime = true;
                    tpTimePicker.Time = payPeriodHours.EndDate.GetValueOrDefault().TimeOfDay;
                    isSeedingTime = false;
                }
            }

            if (tpTimePicker.Handler is Microsoft.Maui.Handlers.TimePickerHandler handler)
            {
#if ANDROID
                handler.PlatformView.PerformClick();
#endif
            }
            tpTimePicker.Focus();
        });
    }

    public void UpdateTime(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
        // Other property changes on the picker, such as focus or layout, are ignored.
        if (args.PropertyName != "Time" || isSeedingTime) return;

        _vm = (CreateUniqueBulkPunchesViewModel)this.BindingContext;
        if (_vm != null)
        {
            var time = tpTimePicker.Time;
            // The row's displayed date plus the picked time, e.g. a date of 3/4 and 08:30 gives
            // 3/4 08:30.
            var updatedDate = Convert.ToDateTime(payPeriodHours.FormattedDate) + time;
            _vm.ValidatePunchInAndOutTime(isStartDate, payPeriodHours, updatedDate);
            hasTimeSelection = true;
        }
    }

    private void TimePicker_Unfocused(object sender, FocusEventArgs e)
    {
        _vm = (CreateUniqueBulkPunchesViewModel)this.BindingContext;

        // Only runs the full validation when a time actually changed during this picker session.
        if (_vm != null && hasTimeSelection)
        {
            _vm.ValidateTime(isStartDate, payPeriodHours);
            hasTimeSelection = false;
        }
    }
}
