#nullable disable

namespace DralaVan.Modules.Schedule.ViewModels
{
    /// <summary>
    /// Responsible for switching which tab to display on the home screen for the manage schedule
    /// </summary>
    public enum ScheduleTabs
    {
        /// <summary>
        /// The default tab when you open schedule:
        /// User sees their upcoming shifts for an upcoming pay day
        /// </summary>
        MySchedule,
        /// <summary>
        /// This shows you your pending shifts - which you have been assigned but not published
        /// </summary>
        PickUp,
        /// <summary>
        /// Shows all editors their team shift schedule - but not to employees the pick up shifts
        /// </summary>
        Team
    }
}
