namespace DralaVan.Modules.TimeOff.Views;
using global::DralaVan.Modules.TimeOff.Models;
using global::DralaVan.Modules.TimeOff.ViewModels;
using global::DralaVan.Shared.Controls;
using global::DralaVan.Shared.Enums;
using global::DralaVan.Shared.Helpers;
using global::DralaVan.Shared.Logging;
using global::DralaVan.Shared.Models.TimeOff;
using global::DralaVan.Shared.Validators;
using Microsoft.Maui.Handlers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

public partial class RequestTimeOff : ContentPage
{
    public RequestTimeOff(RequestTimeOffViewModel vm)
    {
        this.InitializeComponent();
        BindingContext = vm;
        _vm = vm;

        if (_vm is not null)
        {
            _vm.RequestLoaded += LoadRequestDetails;
            _vm.SingleDayRemaining += SetDatePickers;
        }

        // initialize from and to dates to today by default
        if (_vm.FromDateValue == default)
        {
            _vm.FromDateValue = DateTime.Today;
            _vm.FromDate = DateTime.Today.ToString("MMM dd");
        }

        // The to date starts equal to the from date, which makes the default request a single day.
        toDatePicker.Date = _vm.FromDateValue;
        _vm.ToDateValue = _vm.FromDateValue;
        _vm.ToDate = _vm.FromDateValue.ToString("MMM dd");

        // The to date range is limited to the from date through 30 days later, for example from
        // Mar 01 through Mar 31.
        toDatePicker.SetValue(DatePicker.MinimumDateProperty, _vm.FromDateValue);
        toDatePicker.SetValue(DatePicker.MaximumDateProperty, _vm.FromDateValue.AddDays(30));
    }

    #region Private Properties

    private decimal _hoursFormatted;
    private List<string> _timeOffTypes;
    private RequestTimeOffViewModel _vm;

    #endregion

    #region Protected Methods

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        // On back navigation the view model can ask that the screen keep its state instead of
        // loading it again.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            _vm.Initialize();
        }
    }

    #endregion

    #region Public Methods

    private void SetToDate(object sender, DateChangedEventArgs e)
    {
        if (_vm is not null)
        {
            _vm.ToDateValue = toDatePicker.Date ?? _vm.FromDateValue;

            // The to date counts as selected only when it falls at least one whole day after the
            // from date; picking the same day leaves it unselected.
            _vm.IsToDateSelected = (_vm.ToDateValue.Date - _vm.FromDateValue.Date).Days > 0;

            if (slTimeOffHours.Children.Any())
            {
                // Rows for the old range are removed before the day list is rebuilt, so no stale
                // day entries remain.
                slTimeOffHours.Children.Clear();
            }

            _vm.IsDayListDisplayed = true;

            _vm.IsFromDateFocused = false;

            if (_vm.IsNewRequest || _vm.IsExistingRequestLoaded)
            {
                _vm.IsDefaultHours = true;
                _vm.BuildDayDisplay();
            }

            // The new balance is derived from the current TotalHours; for example, 40 available
            // minus 16 requested gives 24.
            _vm.NewBalance = _vm.AvailableBalance - _vm.TotalHours;

            _vm.SetSubmitButtonState();

            // Future balance is fetched before validation runs, so accrual-based warnings use the
            // updated figures.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                if (_vm._hasAccruals)
                {
                    await _vm.GetFutureBalance();
                }

                await _vm.UpdateErrorAndWarningsAsync(true, false);
            });
        }
    }

    public void SetFromDate(object sender, DateChangedEventArgs e)
    {
        if (_vm is not null)
        {
            _vm.FromDateValue = fromDatePicker.Date ?? DateTime.Today;

            _vm.FromDate = _vm.FromDateValue.ToString("MMM dd");

            // keep the to date in sync with the from date selection
            toDatePicker.Date = fromDatePicker.Date;
            toDatePicker.SetValue(DatePicker.MinimumDateProperty, fromDatePicker.Date);
            toDatePicker.SetValue(DatePicker.MaximumDateProperty, _vm.FromDateValue.AddDays(30));

            _vm.ToDateValue = _vm.FromDateValue;
            _vm.ToDate = _vm.FromDateValue.ToString("MMM dd");

            if (_vm.IsToDateSelected)
            {
                if (_vm.IsNewRequest || _vm.IsExistingRequestLoaded)
                {
                    _vm.IsDefaultHours = true;
                    _vm.BuildDayDisplay();
                }

                // if from and to date are same then reset IsToDateSelected property
                if (_vm.FromDateValue.Date == _vm.ToDateValue.Date)
                {
                    _vm.IsToDateSelected = false;
                }
            }
            else
            {
                // The to date is set again here so the picker matches the from date even when the
                // to date was not selected.
                toDatePicker.SetValue(DatePicker.DateProperty, fromDatePicker.Date);
                _vm.IsToDateSelected = false;
            }


            _vm.NewBalance = _vm.AvailableBalance - _vm.TotalHours;
            _vm.IsFromDateSelected = true;
            _vm.IsFromDateFocused = true;

            _vm.SetSubmitButtonState();

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                if (_vm._hasAccruals)
                {
                    await _vm.GetFutureBalance();
                }

                await _vm.UpdateErrorAndWarningsAsync(true, false);
            });
        }
    }

    #endregion

    #region Private Methods

    private void LoadAccrualDetails(object sender, EventArgs e)
    {
        _timeOffTypes = [];

        this._timeOffTypes = _vm?.Accruals?.Balances?.Select(x => x.BenefitCode).ToList();

        this.InitializePickers();
    }

    private void InitializePickers()
    {
        fromDatePicker.SetValue(DatePicker.DateProperty, DateTime.Now);

        if (_vm is not null)
        {
            // by default set focus on from date picker
            _vm.IsFromDateFocused = true;
        }
    }

    private void LoadRequestDetails(object sender, EventArgs e)
    {
        try
        {
            if (_vm is not null)
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                });
            }
        }
        catch (Exception ex)
        {
            ResolveServiceHelper.GetService<ILogger>().ReportException(ex);
        }
    }

    private void ChangeFromDatePickerFocus(object sender, EventArgs e)
    {
        if (_vm is not null)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
#if ANDROID
                if (fromDatePicker.Handler is DatePickerHandler datePickerHandler)
                {
                    // Performs a click on the native Android picker so the date dialog opens
                    // directly.
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif

                _vm.IsFromDateFocused = true;
            });
        }
    }

    private void ChangeToDatePickerFocus(object sender, EventArgs e)
    {
        if (_vm is not null)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
#if ANDROID
                if (toDatePicker.Handler is DatePickerHandler datePickerHandler)
                {
                    datePickerHandler.PlatformView.PerformClick();
                }
#endif

                _vm.IsFromDateFocused = false;
            });
        }
    }

    private void ChangeTimeOffTypePickerFocus(object sender, EventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // When the picker is already focused it is unfocused first, so calling Focus raises
            // the picker again.
            if (pkrTimeOffType.IsFocused)
            {
                pkrTimeOffType.Unfocus();
            }
            pkrTimeOffType.Focus();
        });
    }

    private void OnHoursFocused(object sender, EventArgs e)
    {
        ((TimeOffRequestDay)(sender as Entry).BindingContext).Hours = 0;

        if (_vm is not null)
        {
            _vm.isHoursFocused = true;
        }
    }

    private void OnHoursUnfocused(object sender, FocusEventArgs e)
    {
        var entry = sender as Entry;

        if (_vm is not null)
        {
            _vm.isHoursFocused = false;

            var isEntryTextHours = !string.IsNullOrWhiteSpace(entry.Text);

            // Validation runs only when the typed text parses as a decimal; empty or invalid text
            // is ignored.
            if (isEntryTextHours
                && decimal.TryParse(entry.Text, out this._hoursFormatted))
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await this._vm.UpdateErrorAndWarningsAsync(true, true);
                });
            }
        }
    }

    private void SetDatePickers(object sender, System.EventArgs e)
    {
        if (_vm is not null)
        {
            // Both pickers are set to the same requested date, which leaves the request at a
            // single day.
            fromDatePicker.SetValue(DatePicker.DateProperty, _vm.RequestedDate);
            toDatePicker.SetValue(DatePicker.DateProperty, _vm.RequestedDate);
            _vm.DeletedDate = null;
        }
    }

    private void TimePicker_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (_vm is not null)
        {
            // This handler receives every property change on the picker, and only a change to Time
            // should recalculate.
            if (e.PropertyName != nameof(TimePicker.Time))
            {
                return;
            }

            // The view model sets this while it assigns times itself, so those changes do not
            // recalculate hours or trigger validation again.
            if (_vm.BypassTimePickerRefresh)
            {
                return;
            }

            var timeOffDay = (TimeOffRequestDay)(sender as TimePicker).BindingContext;

            if (timeOffDay is not null)
            {
                // IsPartial is read with .Value, so a day whose flag is null throws here.
                if (timeOffDay.IsPartial.Value)
                {
                    if (timeOffDay.EndTimeSpan > timeOffDay.StartTimeSpan)
                    {
                        // Converts the picked start and end times into hours for this day; both
                        // times are anchored to the day's date so the difference is a plain time
                        // span.
                        timeOffDay.Hours = (decimal)((timeOffDay.Date.Add(timeOffDay.EndTimeSpan)) - (timeOffDay.Date.Add(timeOffDay.StartTimeSpan))).TotalHours;
                    }
                    else
                    {
                        // An end time at or before the start time is treated as ending on the next
                        // day, so 22:00 to 06:00 gives 8 hours, not a negative value.
                        timeOffDay.Hours = (decimal)((timeOffDay.Date.AddDays(1).Add(timeOffDay.EndTimeSpan)) - (timeOffDay.Date.Add(timeOffDay.StartTimeSpan))).TotalHours;
                    }

                    var clashCount = 0;

                    _vm.CheckForConflictsAcrossRequest();

                    _vm.IsSubmitButtonEnabled = clashCount == 0;

                    // The total is summed again over every day after this day's hours change, and
                    // the new balance is derived from that total.
                    _vm.TotalHours = (double)_vm.TimeOffDays.Sum(x => x.Hours);
                    _vm.NewBalance = _vm.AvailableBalance - _vm.TotalHours;

                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await _vm.UpdateErrorAndWarningsAsync(true, true);
                    });
                }
            }

            if (timeOffDay is not null)
            {
                // For a full day, the times are reset to the first schedule entry for the day, or
                // to the helper defaults when the day has no schedule.
                if (!timeOffDay.IsPartial.Value)
                {
                    if (timeOffDay.Schedules.Any())
                    {
                        timeOffDay.StartTimeSpan = DateTimeHelper.GetTimeSpan(timeOffDay.Schedules[0].StartTime, false);
                        timeOffDay.EndTimeSpan = DateTimeHelper.GetTimeSpan(timeOffDay.Schedules[0].EndTime, false);
                    }
                    else
                    {
                        timeOffDay.StartTimeSpan = DateTimeHelper.GetTimeSpan(null, true);
                        timeOffDay.EndTimeSpan = DateTimeHelper.GetTimeSpan(null, false);
                    }
                }
            }
        }
    }

    public void OnHoursChanged(object sender, EventArgs e)
    {
        var entry = sender as Entry;

        // The exact text "0.00" is left unchanged so the formatter does not run again on its own
        // output; any other text is formatted to two decimal places.
        if (entry is not null && entry.Text is not null && entry.Text.Equals("0.00"))
        {
            return;
        }

        NumericValueValidator.FormatValue(entry, 2, 2);
    }

    #endregion
}
