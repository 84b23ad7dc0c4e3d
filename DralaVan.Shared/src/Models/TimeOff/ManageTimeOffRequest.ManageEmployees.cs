namespace DralaVan.Shared.Models.TimeOff;

/// <summary>
/// Member the ManageEmployees time off rows bind: the request's dates.
/// </summary>
public partial class ManageTimeOffRequest
{
    public string TimeOffDateFormatted => PTODuration;
}
