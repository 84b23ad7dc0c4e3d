/*
 * Extends a time card day with the details needed to edit or add a punch or hours entry: the punch
 * direction, the original date and time, and the selected hour or punch pair.
 */
using DralaVan.Shared.Models.TimeSheet;

namespace DralaVan.Shared.Models.TimeCard
{
    public class PunchOrHoursInfo : TimeCardDayInfo
    {
        public bool IsEdit { get; set; }
        public bool IsPunch { get; set; }
        public bool IsInPunch { get; set; }
        public bool IsOutPunch { get; set; }
        public string OriginalTimeString { get; set; }
        public string OriginalDateString { get; set; }
        public string SelectedOption { get; set; }
        public DateTime OriginalDateTime { get; set; }
        public Hour SelectedHour { get; set; }
        public PunchPair PunchPair { get; set; }

        public PunchOrHoursInfo()
        {

        }

        /// <summary>
        /// Copies just six identity and period fields from the given day. All other base members
        /// and every punch field keep their defaults. A null argument throws on the first read.
        /// </summary>
        public PunchOrHoursInfo(TimeCardDayInfo timeCardDayInfo) : base()
        {
            FirstName = timeCardDayInfo.FirstName;
            LastName = timeCardDayInfo.LastName;
            EmployeeUid = timeCardDayInfo.EmployeeUid;
            PayPeriodReviewData = timeCardDayInfo.PayPeriodReviewData;
            IsCurrentPayPeriod = timeCardDayInfo.IsCurrentPayPeriod;
            WorkDate = timeCardDayInfo.WorkDate;
        }
    }
}
