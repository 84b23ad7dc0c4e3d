/*
 * One workflow change request for display: the employee, start time, current approvers and changed
 * fields.
 */
namespace DralaVan.Modules.Pay.Models;

public class WorkflowChangeRequestModel
{
	public string WorkflowInstanceId { get; set; }

	public int CompanyId { get; set; }

	public long EmployeeUid { get; set; }

	public string EmployeeFullName { get; set; }

	public string WorkflowName { get; set; }

	public DateTime DateInitiated { get; set; }

	/// <summary>
	/// Gives month/day/year, two spaces, then 12-hour time with the AM/PM designator attached;
	/// slashes and designator follow the current culture.
	/// </summary>
	public string DateTimeFormatted { get { return DateInitiated.ToString("MM/dd/yyyy  hh:mm:sstt"); } } //The "dividers" are spaces NOT tabs

	public List<string> CurrentStepApprovers { get; set; }

	public List<ChangedField> ChangedFields { get; set; }

	public string SubjectDescriptivePrefix { get; set; }
}
