/*
 * Input shape carrying a nullable numeric frequency and a timezone string.
 */
using DralaVan.Modules.OneOnOnes.Enums;

namespace DralaVan.Modules.OneOnOnes.Models;

public class RruleInput
{
    public int? Frequency { get; set; }
    public string Timezone { get; set; }
}
