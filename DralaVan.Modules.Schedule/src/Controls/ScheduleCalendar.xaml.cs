/*
 * Toggles a calendar between a week strip and a month grid on a tap or a vertical swipe, keeping
 * IsWeeklyViewShowed in step with the display mode, and copies the display date into SelectedDate
 * while the month grid is shown.
 */
namespace DralaVan.Modules.Schedule.Controls;

using Microsoft.Maui.Controls.Shapes;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Calendar;
using Telerik.Maui.Controls.Scheduler;
using Telerik.Maui.Controls.Scheduler.Decorations;

public partial class ScheduleCalendar : ContentView
{

    public ScheduleCalendar()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Switches between the week strip and the month grid.
    /// </summary>
    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        {
            if ((this.IsWeeklyViewShowed))
            {
                calendar.DisplayMode = CalendarDisplayMode.Month;
            }
            else
            {
                calendar.DisplayMode = CalendarDisplayMode.Week;
            }
        }
        // The flag is flipped after the mode change, so a true flag means the next toggle opens
        // the month grid.
        this.IsWeeklyViewShowed = !this.IsWeeklyViewShowed;
    }

    private void calendar_DisplayDateChanged(object sender, ValueChangedEventArgs<DateTime> e)
    {
        if (!this.IsWeeklyViewShowed)
        {
            // SelectedDate follows the shown date only in month mode; in week mode it is left
            // unchanged.
            this.SelectedDate = calendar.DisplayDate;

        }
    }
    private void SwipeGestureRecognizer_Swiped(object sender, SwipedEventArgs e)
    {
        if (e.Direction == Microsoft.Maui.SwipeDirection.Up)
        {
            // Passing null works because the tap handler never reads its event args, and swiping
            // up or down both toggle the view.
            TapGestureRecognizer_Tapped(sender, null);
        }

        else if (e.Direction == Microsoft.Maui.SwipeDirection.Down)
        {
            TapGestureRecognizer_Tapped(sender, null);
        }
    }
}
