/*
 * Account-wide and per-user settings: identity, company and plan details, feature toggles,
 * integration flags, and time-clock, shift and pay rules. No member carries a JSON attribute, so a
 * serializer maps them by property name, and nothing here is derived or validated. Several yes/no
 * values are typed as string rather than bool, and IsLoaded, IsEmpty and NotExistInTalvivan
 * describe the loading state rather than account data.
 */
using DralaVan.Shared.Enums;
using System;
using System.Collections.Generic;

namespace DralaVan.Shared.Models.Schedule
{
    public class UserSettings
    {
        /// <summary>
        /// DefaultLocation and DefaultWorkLocation are nullable Guids, while
        /// DefaultScheduleLocation further down is a string.
        /// </summary>
        public Guid? DefaultLocation { get; set; }
        public Guid? DefaultWorkLocation { get; set; }
        /// <summary>
        /// DefaultTimeZone and TimeZone are plain strings; Offset holds a separate number that
        /// nothing here keeps in step with them.
        /// </summary>
        public string DefaultTimeZone { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string UserRole { get; set; }
        public string UserRoleName { get; set; }
        public bool IsAdmin { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string Photo { get; set; }
        public Guid? EmployeeId { get; set; }
        public string TimeZone { get; set; }
        public bool Deactivated { get; set; }
        public bool ExcludeFromSchedule { get; set; }
        public double Offset { get; set; }
        /// <summary>
        /// Typed as string, not bool, like IsSchedule, IsStandardSchedule, IsStandardTimeClock and
        /// two integration flags below, so callers compare text rather than test a flag.
        /// </summary>
        public string HasDepartments { get; set; }
        /// <summary>
        /// A plain int; no range or mapping to DayOfWeek is enforced here.
        /// </summary>
        public int WeekStartDay { get; set; }
        public string Timeclock { get; set; }
        public string Schedule { get; set; }
        public string Supervisor { get; set; }
        public string CompanyId { get; set; }
        /// <summary>
        /// Permissions and ActiveServices are sequences of strings and stay null unless set.
        /// </summary>
        public IEnumerable<string> Permissions { get; set; }
        public string Currency { get; set; }
        public string DateFormat { get; set; }
        public string TimeFormat { get; set; }
        public bool IsGustoAuthenticated { get; set; }
        public bool IsBamboohrAuthenticated { get; set; }
        public bool IsBamboohrTimeoffSynced { get; set; }
        public bool IsTrial { get; set; }
        public bool IsBlocked { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime TrialExpirationDate { get; set; }
        public bool IsExpired { get; set; }
        public string CompanyCountry { get; set; }
        public string CompanyName { get; set; }
        public int AccountSize { get; set; }
        public string DefaultScheduleLocation { get; set; }
        /// <summary>
        /// A long, unlike EmployeeDateCreated, which is a DateTime.
        /// </summary>
        public long DateCreated { get; set; }
        public DateTime EmployeeDateCreated { get; set; }
        public string IsSchedule { get; set; }
        public string IsStandardSchedule { get; set; }
        public string IsStandardTimeClock { get; set; }
        public string AccountPlan { get; set; }
        public bool EmployeeCanSetAvailability { get; set; }
        public bool EmployeesMustUseWebcamForTimeClock { get; set; }
        public bool RequireNotesForShiftPickup { get; set; }
        public bool IsE2ETestCompany { get; set; }
        public bool IsChatEnabled { get; set; }
        public bool IsChatWidgetEnabled { get; set; }
        public string IsImportTimeClocksLightspeedEnabled { get; set; }
        public bool CanViewLightspeedSales { get; set; }
        public string IsQuickbooksAvailable { get; set; }
        public bool IsPTOEnabled { get; set; }
        public bool IsPayPeriodsEnabled { get; set; }
        public bool AssignNewEmployeesToPayPeriod { get; set; }
        public string QRCodeData { get; set; }
        public bool LinkedToPerformCompany { get; set; }
        /// <summary>
        /// Nullable, as is PerformClientId; both are null when not supplied.
        /// </summary>
        public PerformPlan? PerformPlan { get; set; }
        public long? PerformClientId { get; set; }
        public bool IsSyncedWithGoogleCalendar { get; set; }
        public string EmployeeKey { get; set; }
        public bool EmployeeCanDropShifts { get; set; }
        public bool EmployeesCanTradeShifts { get; set; }
        public bool EmployeesCanCoverShifts { get; set; }
        public bool EmployeeCanUseTimeClockOnMobileApp { get; set; }
        public bool AllowEmployeeToClockInViaSms { get; set; }
        public bool RestrictEmployeesToScheduledPosition { get; set; }
        public bool IsTimeClockByCallsEnabled { get; set; }
        public bool IsTimeClockBySmsEnabled { get; set; }

        public bool BreakRulesExist { get; set; }
        public bool ManagerCanEditDeleteTimeClock { get; set; }
        public bool AllowEmployeesEnterManualTimeSheets { get; set; }
        public bool EmployeeCanBookVacations { get; set; }
        public string MessageWhenClockInClockOut { get; set; }
        /// <summary>
        /// An int code kept beside the message text, whose values are not defined in this class.
        /// </summary>
        public int MessageWhenClockInClockOutType { get; set; }
        public bool RequireEmployeesToWriteShiftReportOnClockOut { get; set; }
        public bool CommunicationBySMSEnabled { get; set; }
        public bool ShowLaborCost { get; set; }
        public bool CredentialsModificationsDisabled { get; set; }
        public bool HasCustomSubscription { get; set; }
        public bool HasNsMigrationSubscription { get; set; }
        public bool AutomaticPositionCreation { get; set; }
        public bool EmployeePickupShiftAutomaticallyApproved { get; set; }
        /// <summary>
        /// Nullable hour thresholds, so an unset value (null) stays distinct from 0 for both the
        /// day and the week.
        /// </summary>
        public double? OvertimeDayStartsAfterHour { get; set; }
        public double? OvertimeWeekStartsAfterHour { get; set; }
        public bool EnableShiftAcknowledgement { get; set; }
        public bool AllowEmployeesToRejectShifts { get; set; }

        public bool CalculateDistance { get; set; }

        /// <summary>
        /// A string that goes with the CalculateDistance flag; nothing here restricts its values.
        /// </summary>
        public string CalculateDistanceMetric { get; set; }
        public bool PtoPolicyExists { get; set; }
        public int BillingCycle { get; set; }
        public bool IsActive { get; set; }
        public bool SsoIsSet { get; set; }
        public bool DisableLoginCredentialsModificationsVisible { get; set; }
        /// <summary>
        /// Nullable date that is null when no pause end is set.
        /// </summary>
        public DateTime? PauseEndDate { get; set; }
        public int PayrollEngineVersion { get; set; }
        public bool RequireClockInWithActivities { get; set; }
        public bool RequireOnlyOneActivityPerTimeClock { get; set; }
        public bool ForcePasswordChange { get; set; }
        public bool EnableScheduleBudgeting { get; set; }
        public bool HasActivityTypes { get; set; }
        public bool NotExistInXimble { get; set; }
        public IEnumerable<string> ActiveServices { get; set; }
        public bool RequireLaborCodes { get; set; }
        /// <summary>
        /// A plain count that nothing here ties to any collection.
        /// </summary>
        public int NumberOfSupervisedEmployees { get; set; }
        /// <summary>
        /// IsLoaded and IsEmpty are two separate flags with no logic linking them in this class.
        /// </summary>
        public bool IsLoaded { get; set; }
        public bool IsEmpty { get; set; }
        /// <summary>
        /// Set when the settings request answered 404: the user has no scheduling account.
        /// </summary>
        public bool NotExistInTalvivan { get; set; }
        public bool HasRestoreShifts { get; set; }
    }
}
