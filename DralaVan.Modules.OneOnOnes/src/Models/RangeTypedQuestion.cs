/*
 * Range question shape: integer Start and End bounds, each with a label.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class RangeTypedQuestion : TypedQuestion
{
    public int Start { get; set; }
    public string StartText { get; set; }
    public int End { get; set; }
    public string EndText { get; set; }
}
