/*
 * Holds only the total number of likes on a recognition.
 */
namespace DralaVan.Modules.Recognition.Models;

public class LikeConnection
{
    public int TotalCount { get; set; }
}
