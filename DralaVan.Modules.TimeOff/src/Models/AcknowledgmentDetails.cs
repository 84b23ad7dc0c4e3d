/*
 * Holds one acknowledgment's text, the time-off request it belongs to, and an auto flag.
 */
namespace DralaVan.Modules.TimeOff.Models;

public class AcknowledgmentDetails
{
    public Guid AcknowledgmentId { get; set; }
    public Guid TimeOffRequestId { get; set; }
    public string? Acknowledgment { get; set; }
    public bool Auto { get; set; }
}
