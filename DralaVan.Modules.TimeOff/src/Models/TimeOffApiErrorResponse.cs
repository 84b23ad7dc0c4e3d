namespace DralaVan.Modules.TimeOff.Models;

/// <summary>
/// Error body of a failed time off request; ExceptionMessage holds a TimeOffErrorMessage as JSON.
/// </summary>
public class TimeOffApiErrorResponse
{
    public string ExceptionMessage { get; set; }
}

/// <summary>
/// Field name to message, as sent inside TimeOffApiErrorResponse.ExceptionMessage.
/// </summary>
public class TimeOffErrorMessage
{
    public Dictionary<string, string> Source { get; set; }
}
