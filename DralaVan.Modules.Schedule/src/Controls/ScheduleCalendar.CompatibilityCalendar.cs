/*
 * Exposes a wrapped Telerik compatibility calendar held in the `calendar` field through the
 * ScheduleCalendar's own API. A bindable week count is copied into that calendar whenever it
 * changes. SelectDate moves the calendar's view to a date and selects it, and date-selection
 * changes are passed on to outside listeners.
 */
using DralaVan.Modules.Schedule.BizObjects.Models.Requests;
using Telerik.Maui.Controls.Compatibility;
using Telerik.Maui.Controls.Compatibility.Primitives;

namespace DralaVan.Modules.Schedule.Controls;

public partial class ScheduleCalendar
{
    #region bindable properties

    public int NumberOfWeeksToDisplay
    {
        get => (int)GetValue(NumberOfWeeksToDisplayProperty);
        set => SetValue(NumberOfWeeksToDisplayProperty, value);
    }
    #pragma warning disable CA1003
    public event EventHandler<CalendarDateSelectionChangedEventArgs>? DateSelectionChanged;
    #pragma warning restore CA1003
    /// <summary>
    /// Defaults to 2 weeks; the static change callback pushes each new value to the inner calendar.
    /// </summary>
    public static readonly BindableProperty NumberOfWeeksToDisplayProperty =
        BindableProperty.Create(nameof(NumberOfWeeksToDisplay), typeof(int),
            typeof(ScheduleCalendar), 2, propertyChanged: StaticNumberOfWeeksToDisplayPropertyChanged);

    private static void StaticNumberOfWeeksToDisplayPropertyChanged(BindableObject bindable,
        object oldValue,
        object newValue)
    {
        var view = (ScheduleCalendar)bindable;

        view.calendar.NumberOfWeeksToDisplay = (int)newValue;
    }
    #endregion

    #region public methods

    public void SelectDate(DateTimeOffset date)
    {
        // Navigating first brings the target date into the displayed range before it is selected.
        calendar.Navigate(CalendarNavigationDirection.Target, date);
        calendar.SelectedDate = date;
    }

    #endregion

    #region private methods

    private void CurrentDatesView_DateSelectionChanged(object? sender, CalendarDateSelectionChangedEventArgs e)
    {
        // Raises the event with this control as sender, so subscribers see the ScheduleCalendar
        // rather than the inner view; with no subscribers nothing happens.
        DateSelectionChanged?.Invoke(this, e);
    }
    #endregion
}
