/*
 * Identifies a shift either by a scheduled Guid or by a repeated-shift id plus date, with flags
 * the caller sets.
 */
using System;

namespace DralaVan.Shared.Models.Schedule
{
    public class ShiftIdModel
    {
        public Guid? ScheduledShiftId { get; set; }
        public long? RepeatedShiftId { get; set; }
        public DateTime? RepeatedShiftDate { get; set; }
        public bool IsRepeated { get; set; }
        public bool IsShiftIdSet { get; set; }
    }
}
