/*
 * Groups shared enums for features, requests, schedules, tasks, time cards and caching. A member
 * without an explicit value takes the previous value plus one, or 0 if it is first, so inserting
 * or reordering members renumbers every member after it. Several enums start at 1, which leaves 0,
 * their default value, without a name.
 */
using System;
using System.Runtime.Serialization;

namespace DralaVan.Shared.Enums
{
    /// <summary>
    /// MyProfile is 0, and the values run in declaration order up to FutureTimeOff at 50.
    /// </summary>
    public enum AppFeature
    {
        MyProfile,

        Settings,

        AppFeedback,

        AboutMain,

        SignOut,

        TimeCard,

        TimeSheet,

        Pay,

        Calendar,

        TimeOff,

        CompanyDirectory,

        Recognitions,

        Reviews,

        OneOnOnes,

        TalentDevelopment,

        MyDocuments,

        Benefits,

        Bswift,

        LearningManagementSystem,

        Schedule,

        ScheduleRequests,

        ManageSchedule,

        ManageScheduleRequests,

        OpenShifts,

        CompanyNews,

        ManageTimeOff,

        ManageTimeCardApprovals,

        TasksAndNotifications,

        MyTeam,

        ManageEmployees,

        ATS,

        Chat,

        EarnedWageAccess,

        ZallariaWallet,

        ZallariaCard,

        ViewAllPeople,

        Expense,

        AutoRun,

        OfflinePunch,

        GroupPunch,

        CompanyEngagement,

        ZallariaTrainingHub,

        Paths,

        HelpResources,

        ManageCriticalExceptions,

        ManageNonCriticalExceptions,

        ManageMissedPunchRequests,

        ManagePunchLocationRestrictions,

        Retirement,

        FlockBenefits,

        FutureTimeOff,

        // Dashboard tiles (Modules.Dashboard FeatureDataHelper); added after the existing values so those keep their numbers.
        SyncOfflinePunches,
        /// <summary>
        /// Counting on from SyncOfflinePunches at 51, ApprovePayPeriods is 52 and
        /// GarvenoRetirementPlan ends the list at 65.
        /// </summary>
        ApprovePayPeriods,
        ApproveTimeOffRequest,
        CrewClocking,
        RecruitingSettings,
        AccessEarnedWages,
        PayCard,
        ExpenseReports,
        EngageFeeds,
        /// <summary>
        /// Recognition (60) and Recognitions (11) are different values, as are LMS (61) and
        /// LearningManagementSystem (18).
        /// </summary>
        Recognition,
        LMS,
        PublicDocuments,
        PerformBenefits,
        GarvenoFlockBenefits,
        GarvenoRetirementPlan,
    }

    public enum AvailabilityType
    {
        /// <summary>
        /// Custom takes 2; default(AvailabilityType) is 0, which no member names.
        /// </summary>
        Weekly = 1,
        Custom,
    }

    public enum CacheAction
    {
        CacheAside,
        Set,
        Retrieve,
        CacheNoReturn,
        Evict,
        AuthRefresh,
        NoCache,
    }

    public enum CalculateDistanceMetric
    {
        km,
        mi,
    }

    public enum ChatTemplateType
    {
        LoadPrevious = 0,
        Break,
        Incoming,
        Outgoing,
        Loading,
        Empty
    }

    [Flags]
    public enum DaysOfWeek
    {
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday,
    }

    public enum FontType
    {
        Black,
        BlackItalic,
        Bold,
        BoldItalic,
        Book,
        Italic,
        Light,
        LightItalic,
    }

    public enum RepeatOption
    {
        JustOnce,
        Daily,
        Weekly,
    }

    public enum RepeatType
    {
        /// <summary>
        /// Daily and Weekly here have the numbers 1 and 2, the same as Daily and Weekly in
        /// RepeatOption, so an integer cast between the two enums keeps them. 0 is JustOnce in
        /// RepeatOption and has no name here.
        /// </summary>
        Daily = 1,
        Weekly,
    }

    public enum RequestStatus
    {
        /// <summary>
        /// Because All is -1, Pending is 0, which is also what default(RequestStatus) yields.
        /// </summary>
        All = -1,

        Pending,

        Approved,

        Rejected,

        Canceled,
    }

    public enum ShiftAcknowledgementStatus
    {
        Pending,
        Confirmed,
        Rejected
    }

    public enum ShiftRequestType
    {
        TradeShift = 1,
        DropShift = 2,
        OpenShift = 3,
        ReplaceShift = 4,
        TimeOff = 5,
        // The shorter names the schedule screens and dashboard use for the same types.
        Trade = TradeShift,
        Drop = DropShift,
        Open = OpenShift,
        Replace = ReplaceShift,
        Cover = ReplaceShift,

    }


    public enum SubmitActionType
    {
        /// <summary>
        /// EnumMember sets the text that serializers honouring it, such as DataContractSerializer,
        /// write and read; the numeric values stay 0 and 1.
        /// </summary>
        [EnumMember(Value = "approve")]
        Approve,

        [EnumMember(Value = "deny")]
        Deny,
    }

    public enum TaskDueState
    {
        DueTodayOrPastDue,

        DueIn10DaysOrLess,

        DueDateGreaterThan10Days,
    }

    public enum TaskTemplateType
    {
        NoDetails = 0,

        Feedback = 1,

        Workflow = 2,

        GotoWeb = 3,

        Acknowledge = 4,

        ProcessFlow = 5,
    }

    public enum TimeCardHoursTypeEnum
    {
        Scheduled = 1,
        WorkedEarningCode = 2,
        WorkedTotal = 3,
    }

    public enum TimeCardPeriodTypeEnum
    {
        Today = 1,
        ThisWeek = 2,
        ThisPayPeriod = 3,
        LastPayPeriod = 4,
    }

    public enum TimeOffStatus
    {
        Pending,
        Approved,
        Denied,
        Canceled,
        AutoDeleted,
        Removed,
    }

    public enum WorkflowInstanceFeedActionType
    {
        /// <summary>
        /// Submitted is 1 and the others follow in order, ending with AutoApproved at 6.
        /// </summary>
        Submitted = 1,
        Approved,
        Denied,
        Cancelled,
        ApprovedViaAdminOverride,
        AutoApproved
    }
}
