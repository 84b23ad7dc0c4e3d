/*
 * Update payload with the status and both origin fields as plain ints, plus a comment, an Auto
 * flag and validation messages.
 */
namespace DralaVan.Modules.TimeOff.Models;

public class UpdateTimeOffRequest
{
    public Guid TimeOffRequestId { get; set; }
    public int Status { get; set; }
    public string Comment { get; set; }
    public bool Auto { get; set; }
    public List<string> ValidationMessages { get; set; }
    public int CreatedFrom { get; set; }
    public int UpdatedFrom { get; set; }
}
