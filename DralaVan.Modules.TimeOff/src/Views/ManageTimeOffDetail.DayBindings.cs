/*
 * Builds MAUI bindings to TimeOffDay properties, each resolved against the target element's
 * BindingContext; every call returns a new Binding, so elements need not share one instance.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeOff.Models;

namespace DralaVan.Modules.TimeOff.Views
{
    public partial class ManageTimeOffDetail : ContentPage
    {
        private static class DayBindings
        {
            /// <summary>
            /// nameof makes renaming a property a compile error rather than a silently broken
            /// binding path.
            /// </summary>
            public static Binding TimeOffDayName() => new Binding(nameof(TimeOffDay.TimeOffDayName));

            public static Binding TimeOffDateFormatted() => new Binding(nameof(TimeOffDay.TimeOffDateFormatted));

            public static Binding TotalHoursFormatted() => new Binding(nameof(TimeOffDay.TotalHoursFormatted));

            public static Binding HasScheduleOnDay() => new Binding(nameof(TimeOffDay.HasScheduleOnDay));

            public static Binding Shifts() => new Binding(nameof(TimeOffDay.Shifts));

            /// <summary>
            /// Uses the same HasScheduleOnDay path as HasScheduleOnDay(), giving the shifts area
            /// its own Binding object.
            /// </summary>
            public static Binding HasScheduleOnDayForShifts() => new Binding(nameof(TimeOffDay.HasScheduleOnDay));

            public static Binding IsPartial() => new Binding(nameof(TimeOffDay.IsPartial));

            public static Binding TimeDisplay() => new Binding(nameof(TimeOffDay.TimeDisplay));
        }
    }
}
