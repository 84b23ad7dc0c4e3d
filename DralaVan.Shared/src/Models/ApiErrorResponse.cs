/*
 * Receives a server error body. Its PascalCase keys are mapped one to one onto message, exception
 * details and stack trace.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models
{
    public class ApiErrorResponse
    {
        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("ExceptionMessage")]
        public string ExceptionMessage { get; set; }

        [JsonProperty("ExceptionType")]
        public string ExceptionType { get; set; }

        [JsonProperty("StackTrace")]
        public string StackTrace { get; set; }
    }
}
