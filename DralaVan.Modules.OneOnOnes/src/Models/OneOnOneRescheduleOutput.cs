/*
 * Result holding a Pk; new() gives the int default, 0.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class OneOnOneRescheduleOutput
{
    public int Pk { get; set; } = new();
}
