/*
 * Holds one flag that tells the delete request whether to ignore warnings.
 */
namespace DralaVan.Modules.Schedule.Models;

public class DeleteShiftRequestModel
{
    public bool IgnoreWarnings { get; set; }
}
