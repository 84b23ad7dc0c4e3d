/*
 * Maps one employee's pay period review from JSON, with name parts and current and previous pay
 * period data. Only the two pay period properties read keys that differ from their property names.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.TimeCard;

public class EmployeePayPeriodReviewDetails
{
    [JsonProperty("EmployeeUId")]
    public long EmployeeUId { get; set; }

    [JsonProperty("ClientId")]
    public int ClientId { get; set; }

    [JsonProperty("FirstName")]
    public string FirstName { get; set; }

    [JsonProperty("LastName")]
    public string LastName { get; set; }

    [JsonProperty("MiddleName")]
    public string MiddleName { get; set; }

    [JsonProperty("CurrentEmployeePayPeriod")]
    public PayPeriodReviewData CurrentPayPeriod { get; set; }

    [JsonProperty("PreviousEmployeePayPeriod")]
    public PayPeriodReviewData PreviousPayPeriod { get; set; }
}
