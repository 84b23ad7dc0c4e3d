/*
 * Carries a whole time card for an employee across a date range: identifiers, pay period dates as
 * DateTime and as display strings, status flags, view options, the TimeCardDay entries, the period
 * Summary, and lists of labor categories and reason categories.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class TimeSheetDailyDetail
    {
        public string TimeCardId { get; set; }

        public long EmployeeUid { get; set; }

        public int WeekEndDay { get; set; }

        public int ClientId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public List<string> ProcessSetIds { get; set; }

        /// <summary>
        /// The pay period dates are held apart from StartDate and EndDate, so the card's range and
        /// its pay period can hold different values.
        /// </summary>
        public DateTime PayPeriodEndDate { get; set; }

        public DateTime PayPeriodStartDate { get; set; }

        public string DisplayPayPeriodEndDate { get; set; }

        public string DisplayPayPeriodStartDate { get; set; }

        public string DisplayEndDate { get; set; }

        public bool HasCriticalExceptions { get; set; }

        public bool CurrentUserHasApprovedTimeCard { get; set; }

        public bool DoesPayplannerExist { get; set; }

        public bool NeedsRecalculate { get; set; }

        public bool HasOverlappingPayruns { get; set; }

        public bool UserSettingWeeklyView { get; set; }

        /// <summary>
        /// Approvals is a list of object, so the runtime type of each entry must be checked before
        /// use.
        /// </summary>
        public List<object> Approvals { get; set; }

        public bool CanViewPunchMap { get; set; }

        /// <summary>
        /// HasReasonCategory and HasReasonCategoryForMissedPunch are stored flags, separate from
        /// the lists below. Nothing in this class ties them to whether those lists are empty.
        /// </summary>
        public bool HasReasonCategory { get; set; }

        public bool HasReasonCategoryForMissedPunch { get; set; }

        public ViewOptions ViewOptions { get; set; }

        public List<TimeCardDay> TimeCardDays { get; set; }

        public Summary Summary { get; set; }

        public List<LaborCategoryList> LaborCategoryList { get; set; }

        public List<ReasonCategory> ReasonCategory { get; set; }

        public List<ReasonCategoryForMissedPunch> ReasonCategoryForMissedPunch { get; set; }

        public string DisplayStartDate { get; set; }

        public Guid? UserKey { get; set; }

        public List<DateHours> DateHours { get; set; }
    }
}
