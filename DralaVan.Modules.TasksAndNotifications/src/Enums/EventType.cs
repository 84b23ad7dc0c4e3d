/*
 * Numeric codes used by the task and notification models: the action taken on a task, an approval
 * state, the kind of event behind a task, and a checkpoint's status. Each member has an explicit
 * value, and those numbers are what get exchanged or stored, so existing members must keep their
 * values.
 */
namespace DralaVan.Modules.TasksAndNotifications.Enums;

public enum TaskAction
{
    Approved = 0,
    Denied = 1,
    Canceled = 2
}

public enum ApprovedType
{
    Waiting = 0,
    Approved = 1,
    Denied = 2
}

/// <summary>
/// Values are not contiguous (18 is followed by 22, for instance), so code must not assume every
/// integer in the range is a member, and a new member needs a value not already taken.
/// </summary>
public enum EventType
{
    ManualPersonal = 1,
    DirectDepositApproval = 2,
    TaxApproval = 3,
    PersonalInformationApproval = 4,
    ContactInformationApproval = 5,
    I9InformationApproval = 6,
    ManualPayroll = 7,

    PersonalInformationApprovalEmployee = 8,
    ContactInformationApprovalEmployee = 9,
    TaxApprovalEmployee = 10,
    DirectDepositApprovalEmployee = 11,

    Birthday = 12,
    Anniversary = 13,
    WorkVisaExpiration = 14,
    AlienAdmissionNumberExpiration = 15,
    EmployeeCourseApproval = 16,
    EmployeeCertificationApproval = 17,
    EmployeeEducationApproval = 18,
    CertificationExpiration = 22,
    EmployeeGoalApproval = 23,
    Acknowledgement = 25,
    Enrollment = 26,
    ApprovePerformanceReview = 27,
    CompletePerformanceReview = 28,
    NewHireApproval = 29,
    NewHireApprovalEmployee = 30,
    AcknowledgePerformanceReview = 32,
    TerminationApproval = 33,
    TerminationApprovalEmployee = 34,
    LeaveOfAbsenceApproval = 35,
    LeaveOfAbsenceApprovalEmployee = 36,
    EmployeeStatusInformationApproval = 37,
    EmployeeStatusInformationApprovalEmployee = 38,
    ManualPayrollInternal = 43,
    PlatformWorkflow = 51,
    FeedbackRequest = 52
}

public enum CheckpointStatusType
{
    None = 0,
    InProgress = 1,
    Canceled = 2,
    Rejected = 3,
    Approved = 4,
    NotificationOnly = 5,
    Stuck = 6,
    NotStarted = 7,
    Invalid = 8
}
