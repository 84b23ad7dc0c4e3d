/*
 * Groups the location-restricted punches of one employee for the current and previous pay periods.
 * Each count is the length of its list, and the display text pairs that count with a singular or
 * plural resource string. A flattened per-punch type also carries the employee's name for list
 * display.
 */
namespace DralaVan.Shared.Models.TimeCard
{
    public class PunchLocationData
    {
        public long EmployeeUid { get; set; }
        public int ClientId { get; set; }
        public List<PunchLocationDetail> CurrentPayPeriodPunchLocationDetail { get; set; }
        public List<PunchLocationDetail> PreviousPayPeriodPunchLocationDetail { get; set; }
        /// <summary>
        /// Both lists must be assigned before the counts or display strings are read, because Count
        /// on a null list throws.
        /// </summary>
        public int NumberOfCurrentPunchLocationRestrictions => CurrentPayPeriodPunchLocationDetail.Count;
        public int NumberOfPreviousPunchLocationRestrictions => PreviousPayPeriodPunchLocationDetail.Count;
        /// <summary>
        /// Only counts above 1 take the plural text, so 0 and 1 both use the singular one; for
        /// example 2 gives "2 " plus the "PunchLocationRestrictions" text.
        /// </summary>
        public string CurrentPunchLocationRestrictionsDisplay => $"{NumberOfCurrentPunchLocationRestrictions} {(NumberOfCurrentPunchLocationRestrictions > 1 ? DralaVan.Shared.Helpers.ResourceHelper.GetText("PunchLocationRestrictions") : DralaVan.Shared.Helpers.ResourceHelper.GetText("PunchLocationRestriction"))}";
        public string PreviousPunchLocationRestrictionsDisplay => $"{NumberOfPreviousPunchLocationRestrictions} {(NumberOfPreviousPunchLocationRestrictions > 1 ? DralaVan.Shared.Helpers.ResourceHelper.GetText("PunchLocationRestrictions") : DralaVan.Shared.Helpers.ResourceHelper.GetText("PunchLocationRestriction"))}";
    }

    public class PunchLocationDetail
    {
        public Guid? PunchId { get; set; }
        public DateTime PunchDateTime { get; set; }
        /// <summary>
        /// Uses the current culture for the day and month names. "hh" is a 12-hour clock with a
        /// leading zero, so 9:05 in the evening formats as "09:05 PM".
        /// </summary>
        public string FormattedPunchDateTime => PunchDateTime.ToString("dddd MMM dd, yyyy") ?? "";
        public string FormattedPunchTime => PunchDateTime.ToString("hh:mm tt") ?? "";
        public string Note { get; set; }
        public Guid? NoteId { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }

    /// <summary>
    /// Repeats the PunchLocationDetail fields with the employee identity added. Its date and time
    /// formats match that type.
    /// </summary>
    public class PunchLocationRestrictionInfo
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Plain concatenation, so null names become empty and two null names give a single space.
        /// </summary>
        public string EmployeeName => FirstName + " " + LastName;
        public Guid? PunchId { get; set; }
        public long EmployeeUid { get; set; }
        public int ClientId { get; set; }
        public DateTime PunchDateTime { get; set; }
        public string FormattedPunchDateTime => PunchDateTime.ToString("dddd MMM dd, yyyy") ?? "";
        public string FormattedPunchTime => PunchDateTime.ToString("hh:mm tt") ?? "";
        public string Note { get; set; }
        public Guid? NoteId { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }
}
