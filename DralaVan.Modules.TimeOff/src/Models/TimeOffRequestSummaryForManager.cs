/*
 * Manager-view summary that adds employee, pay group, department, benefit-type and balance fields.
 * It is bound with Newtonsoft.Json attributes, while the base class uses System.Text.Json ones.
 * Each serializer ignores the other's attributes, so the serializer that reads this type decides
 * how names bind.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.TimeOff.Models;

public class TimeOffRequestSummaryForManager : TimeOffRequestSummary
{
	[JsonProperty("employeeId")]
    public Guid EmployeeId { get; set; }
	[JsonProperty("clientId")]
    public int ClientId { get; set; }
	[JsonProperty("createdFor")]
	public PersonName CreatedFor { get; set;}
	[JsonProperty("firstName")]
	public string FirstName { get; set; }
	[JsonProperty("lastName")]
	public string LastName { get; set; }
	[JsonProperty("middleName")]
	public string MiddleName { get; set; }
	[JsonProperty("paygroup")]
	public string Paygroup { get; set; }
	[JsonProperty("payGroupUid")]
	public long PayGroupUID { get; set; }
	[JsonProperty("department")]
	public string Department { get; set; }
	[JsonProperty("departmentUid")]
	public long DepartmentUid { get; set; }
	[JsonProperty("timeOffTypeName")]
	public string TimeoffTypeName { get; set; }
	[JsonProperty("tenureDate")]
	public DateTime TenureDate { get; set; }
	/// <summary>
	/// The key is "BalanceHours", unlike the camelCase keys around it; Newtonsoft matches names
	/// case-insensitively by default.
	/// </summary>
	[JsonProperty("BalanceHours")]
	public decimal? BalanceHours { get; set; }
	[JsonProperty("isBenefitCodeActive")]
	public bool IsBenefitCodeActive { get; set; }
	[JsonProperty("startTime")]
	public DateTime? StartTime { get; set; }
	[JsonProperty("endTime")]
	public DateTime? EndTime { get; set; }
	[JsonProperty("workerCategoryId")]
	public int? WorkerCategoryId { get; set; }
}
