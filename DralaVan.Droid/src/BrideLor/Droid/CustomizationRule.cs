/*
 * Restyles calendar day cells one at a time as the calendar widget invokes it through IProcedure.
 * Day-name cells get upper-case gray text. Date cells are cleared in week view. In other views,
 * the dates of the seven-day week that holds the selected date get a light-blue fill. The Java
 * calendar, display mode and selected date are fields, so they carry over from one Apply call to
 * the next on the same rule instance. The selected date and first day of the week come from the
 * shared StaticDataHelper.
 */
using System;
using Java.Lang;
using Android.Runtime;
using Com.Telerik.Android.Common;
using Com.Telerik.Widget.Calendar;
using System.Reflection;
using DralaVan.Shared.Helpers;
using Xamarin.Forms.Platform.Android;

namespace BrideLor.Droid
{
    public class CustomizationRule : Java.Lang.Object, IProcedure
    {
        /// <summary>
        /// The calendar is reused for every cell to turn its millisecond date into year, month and
        /// day, so it is never allocated per call.
        /// </summary>
        private Java.Util.Calendar calendar = Java.Util.Calendar.Instance;
        /// <summary>
        /// This starts as the time the rule was built and keeps the last real selection, so a
        /// MinValue in the helper leaves the previous date in force.
        /// </summary>
        private DateTime selectedDate = System.DateTime.Now;
        private CalendarDisplayMode displayMode = CalendarDisplayMode.Week;
        /// <summary>
        /// Objects that are not day cells return at once without touching any field.
        /// </summary>
        public void Apply(Java.Lang.Object p0)
        {
            if (!(p0 is CalendarDayCell))
            {
                return;
            }

            // The display mode is read by reflection. When the property is missing, the mode from
            // the previous cell, initially Week, is kept.
            PropertyInfo calendarDisplayMode = p0.GetType().GetProperty("CalendarDisplayMode");
            if (calendarDisplayMode != null)
            {
                displayMode = calendarDisplayMode.GetValue(p0) as CalendarDisplayMode;
            }

            CalendarDayCell cell = p0.JavaCast<CalendarDayCell>();
            calendar.TimeInMillis = cell.Date;
            calendar.FirstDayOfWeek = StaticDataHelper.Instance.FirstDayOfWeek;

            if (cell.CellType == CalendarCellType.DayName)
            {
                var name = cell.Text;
                if (name != null)
                {
                    cell.Text = name.ToUpper();
                    cell.TextPosition = 48;
                    cell.TextColor = ResourceHelper.GetColor("Gray400").ToAndroid();
                }
            }
            else if (cell.CellType == CalendarCellType.Date)
            {
                if (displayMode == CalendarDisplayMode.Week)
                {
                    cell.SetBackgroundColor(Xamarin.Forms.Color.Transparent.ToAndroid(), Xamarin.Forms.Color.Transparent.ToAndroid());
                }
                else
                {

                    // The Java calendar's months are zero-based, hence the +1. Day and Year are
                    // used as they are.
                    var currentDate = new DateTime(calendar.Get(Java.Util.CalendarField.Year), calendar.Get(Java.Util.CalendarField.Month) + 1, calendar.Get(Java.Util.CalendarField.Date));
                    if (StaticDataHelper.Instance.CalendarSelectedDate != DateTime.MinValue)
                    {
                        selectedDate = StaticDataHelper.Instance.CalendarSelectedDate;
                    }

                    // Java calendar days run from 1 for Sunday, so subtracting 1 lines them up
                    // with .NET DayOfWeek, where Sunday is 0.
                    var weekInCalendar = StaticDataHelper.Instance.FirstDayOfWeek - 1; // first day of calendar week (sunday 0) 
                    var currentCellDayOfWeek = (int)selectedDate.DayOfWeek;
                    var dateInc = CalendarHelper.GetNumberOfFirstDayInCalendarWeek(weekInCalendar, currentCellDayOfWeek);

                    var firstDayOfCalendarWeek = selectedDate.AddDays(-dateInc);
                    // The range is half-open. If the week starts on Monday the 10th, the end is
                    // the 17th, so dates 10 to 16 match and the 17th does not.
                    var lastDayOfCalendarWeek = firstDayOfCalendarWeek.AddDays(7);
                    if (firstDayOfCalendarWeek.Date <= currentDate.Date && currentDate.Date < lastDayOfCalendarWeek.Date)
                    {
                        // The border is cleared in both branches, so highlighted and plain dates
                        // differ only in their fill.
                        cell.BorderColor = Xamarin.Forms.Color.Transparent.ToAndroid();
                        cell.SetBackgroundColor(ResourceHelper.GetColor("Blue100").ToAndroid(), ResourceHelper.GetColor("Blue100").ToAndroid());
                    }
                    else
                    {
                        cell.BorderColor = Xamarin.Forms.Color.Transparent.ToAndroid();
                        cell.SetBackgroundColor(Xamarin.Forms.Color.Transparent.ToAndroid(), Xamarin.Forms.Color.Transparent.ToAndroid());
                    }
                }
            }
        }
    }
}
