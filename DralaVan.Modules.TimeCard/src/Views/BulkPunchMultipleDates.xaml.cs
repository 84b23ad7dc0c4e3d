#if ANDROID
using Android.Views;
#endif
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Handlers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using System.ComponentModel;
namespace DralaVan.Modules.TimeCard.Views;

public partial class BulkPunchMultipleDates : ContentPage
{
    /// <summary>
    /// Set by the constructor; UpdateTime and TimePicker_Unfocused re-read it from BindingContext
    /// before each use.
    /// </summary>
    private BulkPunchMultipleDatesViewModel _vm;
    /// <summary>
    /// One picker serves every row; these fields record which row and which field (start or end) it
    /// is editing now.
    /// </summary>
    private bool isStartDate = true;
    private PayPeriodHours payPeriodHours;
    /// <summary>
    /// Set only after a Time change reaches the view model, so closing the picker without a change
    /// skips validation.
    /// </summary>
    private bool hasTimeSelection = false;

    public BulkPunchMultipleDates(BulkPunchMultipleDatesViewModel vm)
    {
        InitializeComponent();
        _vm = vm;
        BindingContext = vm;
        // Subscribes to every property change; UpdateTime filters for Time.
        tpTimePicker.PropertyChanged += UpdateTime;
        tpTimePicker.Unfocused += TimePicker_Unfocused;
        BindableLayout.SetItemTemplate(multiDatesWorkedBindableView, CreatePayPeriodDateTemplate());
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.Initialize();
    }

    void ChangeTimePickerFocus(object sender, TappedEventArgs e)
    {
        // Runs the picker work after the tap handler returns, on the UI thread.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            #region Action

            if (tpTimePicker.IsFocused)
            {
                tpTimePicker.Unfocus();
            }

            // Set before the picker opens, because UpdateTime reads this flag and payPeriodHours.
            isStartDate = true;
            StackLayout stackLayoutSender = sender as StackLayout;
            Frame frameSender = sender as Frame;

            // A sender that is neither a StackLayout nor a Frame leaves payPeriodHours as it was.
            if (stackLayoutSender is not null)
            {
                payPeriodHours = new PayPeriodHours();
                payPeriodHours = stackLayoutSender.BindingContext as PayPeriodHours;

                if (tpTimePicker.IsFocused)
                {
                    // Unfocusing raises TimePicker_Unfocused, which validates only if a time was
                    // chosen.
                    tpTimePicker.Unfocus();
                }
                if (payPeriodHours is not null)
                {
                    // A null StartDate opens the picker at 00:00. UpdateTime is detached so this
                    // assignment does not reach the view model.
                    tpTimePicker.PropertyChanged -= UpdateTime;
                    tpTimePicker.Time = payPeriodHours.StartDate.GetValueOrDefault().TimeOfDay;
                    tpTimePicker.PropertyChanged += UpdateTime;
                }
            }

            if (frameSender is not null)
            {
                payPeriodHours = new PayPeriodHours();
                payPeriodHours = frameSender.BindingContext as PayPeriodHours;

                if (tpTimePicker.IsFocused)
                {
                    tpTimePicker.Unfocus();
                }
                if (payPeriodHours is not null)
                {
                    tpTimePicker.PropertyChanged -= UpdateTime;
                    tpTimePicker.Time = payPeriodHours.StartDate.GetValueOrDefault().TimeOfDay;
                    tpTimePicker.PropertyChanged += UpdateTime;
                }
            }

            if (tpTimePicker.Handler is TimePickerHandler handler)
            {
                // Opens the native Android time dialog directly instead of waiting for focus to
                // open it.
#if ANDROID
                handler.PlatformView.PerformClick();
#endif
            }

            tpTimePicker.Focus();
            #endregion
        });
    }

    void ChangeEndTimePickerFocus(object sender, EventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            #region Action

            if (tpTimePicker.IsFocused)
            {
                tpTimePicker.Unfocus();
            }

            isStartDate = false;
            StackLayout stackLayoutSender = sender as StackLayout;
            Frame frameSender = sender as Frame;

            if (stackLayoutSender is not null)
            {
                payPeriodHours = new PayPeriodHours();
                payPeriodHours = stackLayoutSender.BindingContext as PayPeriodHours;

                if (tpTimePicker.IsFocused)
                {
                    tpTimePicker.Unfocus();
                }

                if (payPeriodHours is not null)
                {
                    tpTimePicker.PropertyChanged -= UpdateTime;
                    tpTimePicker.Time = payPeriodHours.EndDate.GetValueOrDefault().TimeOfDay;
                    tpTimePicker.PropertyChanged += UpdateTime;
                }
            }

            if (frameSender is not null)
            {
                payPeriodHours = new PayPeriodHours();
                payPeriodHours = frameSender.BindingContext as PayPeriodHours;

                if (tpTimePicker.IsFocused)
                {
                    tpTimePicker.Unfocus();
                }

                if (payPeriodHours is not null)
                {
                    tpTimePicker.PropertyChanged -= UpdateTime;
                    tpTimePicker.Time = payPeriodHours.EndDate.GetValueOrDefault().TimeOfDay;
                    tpTimePicker.PropertyChanged += UpdateTime;
                }
            }

            if (tpTimePicker.Handler is TimePickerHandler handler)
            {
#if ANDROID
                handler.PlatformView.PerformClick();
#endif
            }

            tpTimePicker.Focus();

            #endregion

        });
    }

    public void UpdateTime(object sender, PropertyChangedEventArgs args)
    {
        // Other property changes on the picker are ignored.
        if (args.PropertyName != "Time") { return; }

        _vm = (BulkPunchMultipleDatesViewModel)this.BindingContext;
        if (_vm is not null)
        {
            var time = tpTimePicker.Time;
            _vm.UpdateDateAndTime(isStartDate, payPeriodHours, time);
            hasTimeSelection = true;
        }
    }

    void TimePicker_Unfocused(object sender, FocusEventArgs e)
    {
        _vm = (BulkPunchMultipleDatesViewModel)this.BindingContext;
        if (_vm is not null && hasTimeSelection)
        {
            // The flag is cleared only here, so each chosen time is validated once when the picker
            // closes.
            _vm.ValidateTime(isStartDate, payPeriodHours);
            hasTimeSelection = false;
        }
    }

    void ChangeEndTimePickerFocus(object sender, TappedEventArgs e)
    {
        ChangeEndTimePickerFocus(sender, (EventArgs)e);
    }
}
