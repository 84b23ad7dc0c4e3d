/*
 * Pairs a sort key with a direction, both as free strings.
 */
namespace DralaVan.Modules.TimeOff.Models;

public class TimeOffSortType
{
    public string Id { get; set; }

    public string Direction { get; set; }
}
