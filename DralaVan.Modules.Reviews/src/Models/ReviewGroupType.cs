/*
 * Review group with a title, start and end dates kept as raw strings, and its snapshot states.
 */
namespace DralaVan.Modules.Reviews.Models;

public class ReviewGroupType
{
    public int Pk { get; set; }
    public string Title { get; set; }
    public string StartDate { get; set; }
    public string EndDate { get; set; }
    public Connection<SnapshotStates> SnapshotStates { get; set; }
}
