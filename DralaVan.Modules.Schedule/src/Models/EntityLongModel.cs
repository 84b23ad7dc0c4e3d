/*
 * Wraps a single long identifier.
 */
namespace DralaVan.Modules.Schedule.Models;

public class EntityLongModel
{
    public long Id { get; set; }
}
