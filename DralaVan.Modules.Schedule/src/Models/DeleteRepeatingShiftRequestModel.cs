/*
 * Holds the date a repeating shift is deleted from, kept as a string, and an integer warning
 * action.
 */
namespace DralaVan.Modules.Schedule.Models;

public class DeleteRepeatingShiftRequestModel
{
    public string SinceDate { get; set; }
    public int WarningAction { get; set; }
}
