using Newtonsoft.Json;

namespace DralaVan.Modules.ManageEmployees.Models
{
    /// <summary>
    /// Body of the my-team and employee search calls (IManageEmployeeService).
    /// </summary>
    public class EmployeeSearchParams
    {
        [JsonProperty("searchTerm")]
        public string SearchTerm { get; set; }

        [JsonProperty("filters")]
        public List<Filters> Filters { get; set; }
    }

    /// <summary>
    /// Sent to and returned by HasEmployeeAccess: what the manager may see of one employee.
    /// </summary>
    public class ManageEmployeeAccess
    {
        [JsonProperty("hasAccess")]
        public bool HasAccess { get; set; }

        [JsonProperty("features")]
        public List<string> Features { get; set; }
    }
}
