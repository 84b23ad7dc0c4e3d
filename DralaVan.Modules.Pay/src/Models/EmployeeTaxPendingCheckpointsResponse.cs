/*
 * Holds the JSON object whose "employeeTaxPendingCheckpoints" array maps to a list, using
 * Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models
{
    public class EmployeeTaxPendingCheckpointsResponse
    {
        /// <summary>
        /// Has no initializer, so it stays null when the JSON omits this key.
        /// </summary>
        [JsonProperty("employeeTaxPendingCheckpoints")]
        public List<EmployeeTaxPendingCheckpoint> EmployeeTaxPendingCheckpoints { get; set; }
    }
}
