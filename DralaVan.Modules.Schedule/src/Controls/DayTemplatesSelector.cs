/*
 * Chooses the cell template for each day of a Telerik calendar from three facts: whether the day
 * is today, whether it is the calendar's selected date, and whether any entry in Appointments
 * falls on it. Today outranks selection, which outranks an appointment, and each combination maps
 * to its own template property.
 */
using Telerik.Maui.Controls.Calendar;

namespace DralaVan.Modules.Schedule.Controls
{
    public class DayTemplatesSelector : DataTemplateSelector
    {
        public DataTemplate NormalDayTemplate { get; set; }

        public DataTemplate TodayTemplate { get; set; }

        public DataTemplate TodayAppointmentTemplate { get; set; }

        public DataTemplate NormalAppointmentDataTemplate { get; set; }

        public DataTemplate SelectedDayTemplate { get; set; }

        public DataTemplate SelectedDayAppointmentTemplate { get; set; }

        public DataTemplate TodaySelectedAppointmentTemplate { get; set; }

        public DataTemplate TodaySelectedTemplate { get; set; }

        /// <summary>
        /// Only the calendar day of each EventDateTime counts, so an event at 15:30 marks its whole
        /// day.
        /// </summary>
        public List<CalendarEvent> Appointments { get; set; } = new List<CalendarEvent>();

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var node = item as CalendarNode;
            var calendar = node.Calendar as Telerik.Maui.Controls.RadCalendar;
            var date = node.Date;
            var isSelectedDate = IsSelectedDate(date.Value, calendar);
            // Any scans the whole list, so each cell costs one pass over Appointments.
            var isAppointment = Appointments.Any(b => b.EventDateTime.Date == date.Value.Date);

            // Today cells have their own set of four templates; a today that is selected and has
            // an appointment gets TodaySelectedAppointmentTemplate.
            if (node.IsToday)
            {
                if (isSelectedDate && isAppointment)
                {
                    return TodaySelectedAppointmentTemplate;
                }

                if (isAppointment)
                {
                    return TodayAppointmentTemplate;
                }

                if (isSelectedDate)
                {
                    return TodaySelectedTemplate;
                }

                return TodayTemplate;
            }

            if (isSelectedDate)
            {
                if (isAppointment)
                {
                    return SelectedDayAppointmentTemplate;
                }

                return SelectedDayTemplate;
            }

            if (isAppointment)
            {
                return NormalAppointmentDataTemplate;
            }

            return NormalDayTemplate;
        }

        private bool IsSelectedDate(DateTime date, Telerik.Maui.Controls.RadCalendar calendar)
        {
            // With no selection, the lifted comparison is false, so no day counts as selected.
            return calendar.SelectedDate?.Date == date;
        }
    }
}
