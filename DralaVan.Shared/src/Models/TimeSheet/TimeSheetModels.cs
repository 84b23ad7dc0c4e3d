namespace DralaVan.Shared.Models.TimeSheet
{
    public class PunchTimes
    {
        public string InTime { get; set; }
        public string OutTime { get; set; }
        public bool ValidInPunch { get; set; }
        public bool ValidOutPunch { get; set; }
    }

    public class PunchPair
    {
        public DateTime? InTime { get; set; }
        public DateTime? OutTime { get; set; }
    }

    public class PunchMoved
    {
        public DateTime? OriginalDate { get; set; }
        public DateTime? MovedToDate { get; set; }
    }

    public class OtherPay
    {
        public string EarningCode { get; set; }
        public decimal Amount { get; set; }
    }

    public partial class TimeCardDayTotals
    {
        public decimal TotalHours { get; set; }
    }

    public class DateHours
    {
        public DateTime Date { get; set; }
        public decimal Hours { get; set; }
    }

    public class PremiumRuleHourAssociation
    {
        public Guid PremiumRuleId { get; set; }
        public decimal Hours { get; set; }
    }

    public class PremiumPolicyRule
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public PremiumPolicyRuleQualifierType QualifierType { get; set; }
    }

    public class DateTimeRange
    {
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }

    /// <summary>
    /// A day's note on the time card.
    /// </summary>
    public class DailyNote
    {
        public Guid DailyNoteId { get; set; }
        public Guid NoteId { get; set; }
        public long ClientId { get; set; }
        public long EmployeeUid { get; set; }
        public string Note { get; set; }
        public DateTime Date { get; set; }
        public string DisplayDate { get; set; }
        public bool SendNotification { get; set; }
    }

    /// <summary>
    /// A scheduled shift shown on a time card day.
    /// </summary>
    public class Schedule
    {
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}
