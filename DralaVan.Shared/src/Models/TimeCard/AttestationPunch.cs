/*
 * Holds a single punch: who punched and when, numeric source, status and activity type ids, the
 * department and a transfer flag. AttestationSurvey builds on it.
 */
namespace DralaVan.Shared.Models.TimeCard;

public class AttestationPunch
{
    public int ClientId { get; set; }

    public long EmployeeId { get; set; }

    public DateTime PunchDateTime { get; set; }

    public int PunchSourceTypeId { get; set; }

    public int PunchStatusTypeId { get; set; }

    public int PunchActivityTypeId { get; set; }

    public long DepartmentUID { get; set; }

    public string EmployeeName { get; set; }

    public string Badge { get; set; }

    public bool IsTransfer { get; set; }
}
