namespace DralaVan.Modules.Settings.Models
{
    public partial class SchedulingNotificationPreferencesModel
    {
        /// <summary>
        /// Upcoming Shift TimeSpan Before
        /// </summary>
        public bool UpcomingShiftDayBefore { get; set; }
        /// <summary>
        /// Upcoming Shift TimeSpan Before
        /// </summary>
        public bool UpcomingShiftMinutesBefore { get; set; }
        /// <summary>
        /// Upcoming Shift TimeSpan Before
        /// </summary>
        public int UpcomingShiftMinutesBeforeValue { get; set; }
        /// <summary>
        /// The status of the employee's schedule for the current pay period has changed from Unpublished to Published
        /// </summary>
        public bool SchedulePublished { get; set; } = false;

        /// <summary>
        /// An employee has been added to a new or existing shift
        /// </summary>
        public bool EmployeeAddedToShift { get; set; } = false;

        /// <summary>
        /// A current shift has changed from what was previously scheduled (date, time, department, etc.)
        /// </summary>
        public bool ShiftChanged { get; set; } = false;

        /// <summary>
        /// A shift that is currently assigned is no longer assigned to the employee
        /// </summary>
        public bool ShiftRemoved { get; set; } = false;

        /// <summary>
        /// A shift that is assigned to the employee has been made available for trade
        /// </summary>
        public bool WhenAskedToTradeShift { get; set; } = false;

        /// <summary>
        /// A shift that is assigned to the employee has been made available for coverage
        /// </summary>
        public bool WhenAskedToCoverShift { get; set; } = false;

        /// <summary>
        /// A trade request has been accepted by a co-worker and is pending manager approval for the employee
        /// </summary>
        public bool TradeAcceptedByCoWorker { get; set; } = false;

        /// <summary>
        /// A trade or cover request submitted by the employee has been approved by the manager of the shift(s) involved
        /// </summary>
        public bool TradeRequestApproved { get; set; } = false;

        /// <summary>
        /// A time off request submitted by the employee has been approved by a manager
        /// </summary>
        public bool DropRequestApproved { get; set; } = false;

        /// <summary>
        /// If a shift is assigned to the employee and either “Yes to Shift” breadcrumb (Mobile) or “Confirm” (Manager Console)
        /// </summary>
        public bool UnacknowledgedShiftsStartingWithin { get; set; } = false;

        /// <summary>
        /// An open shift has been created for which the employee is eligible and available (based on qualifications, employment type, etc.)
        /// </summary>
        public bool OpenShiftAvailable { get; set; } = false;

        /// <summary>
        /// Open shift requests submitted by the employee on or after the effective date of activation
        /// </summary>
        public bool OpenShiftRequestApproved { get; set; } = false;

        /// <summary>
        /// Pickup requests that are pending to be approved
        /// </summary>
        public bool PendingPickupApproval { get; set; } = false;

        /// <summary>
        /// Cover requests that are pending to be approved
        /// </summary>
        public bool PendingCoverApproval { get; set; } = false;

        /// <summary>
        /// Drop requests that are pending to be approved
        /// </summary>
        public bool PendingDropApproval { get; set; } = false;

        /// <summary>
        /// Trade requests that are pending to be approved
        /// </summary>
        public bool PendingTradeApproval { get; set; } = false;
    }
}
