/*
 * Snapshot reference naming the user it is for and the titled group it belongs to.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class Snapshot
{
    public int Pk { get; set; }
    public UserProfileType ForUser { get; set; }
    public SnapshotGroup SnapshotGroup { get; set; }
}

public class SnapshotGroup
{
    public int Pk { get; set; }
    public string Title { get; set; }
} 
