/*
 * Result of comparing start and end times: start later, end later, or equal.
 */
#nullable disable

namespace DralaVan.Modules.Schedule.Enums
{
    public enum ShiftTimeOrder
    {
        StartTimeGreater,
        EndTimeGreater,
        TimeEquals
    }
}
