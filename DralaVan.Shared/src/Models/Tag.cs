/*
 * Carries company, client, employee and user identifiers plus platform, language and app version,
 * each as a string under the JSON key named in its attribute. The key for AppVersion is all
 * lowercase, "appversion", unlike the camelCase of the other keys.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models;

public class Tag
{
	[JsonProperty("companyId")]
	public string CompanyId { get; set; } 

	[JsonProperty("clientId")]
	public string ClientId { get; set; }

	[JsonProperty("employeeUid")]
	public string EmployeeUid { get; set; }

	[JsonProperty("userId")]
	public string UserId { get; set; }

	[JsonProperty("platform")]
	public string Platform { get; set; }

	[JsonProperty("empGuid")]
	public string EmpGuid { get; set; }

	[JsonProperty("language")]
	public string Language { get; set; }

	[JsonProperty("appversion")]
	public string AppVersion { get; set; }
}
