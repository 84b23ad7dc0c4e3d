/*
 * Workflow states with explicit values that skip 2; ReviewAnswerHelper compares them with raw
 * ints.
 */
namespace DralaVan.Modules.Reviews.Enums;

public enum ReviewStates
{
    EmployeeSubmission = 0,
    ManagerApproval = 1,
    AdminApproval = 3,
    Finalized = 4,
    AdminFinalApproval = 5,
    OneOnOne = 6,
    PeerInput = 7,
    PeerNomination = 8,
    ContentAcknowledgment = 9
}
