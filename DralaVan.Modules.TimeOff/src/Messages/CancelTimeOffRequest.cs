namespace DralaVan.Modules.TimeOff.Messages;

/// <summary>
/// Sent when a request leaves the manager's list (Removed) or its cancellation is pending (RequestId).
/// </summary>
public class CancelTimeOffRequest
{
    public CancelTimeOffRequest(DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest removed)
    {
        Removed = removed;
    }

    public CancelTimeOffRequest(string requestId)
    {
        RequestId = requestId;
    }

    public DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest Removed { get; }

    public string RequestId { get; }
}
