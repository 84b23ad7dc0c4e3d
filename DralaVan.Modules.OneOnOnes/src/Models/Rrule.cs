/*
 * Recurrence rule record whose GetRruleString turns the Frequency enum into a text label.
 */
using DralaVan.Modules.OneOnOnes.Enums;

namespace DralaVan.Modules.OneOnOnes.Models;
public class Rrule
{
    public int Duration { get; set; }
    public RuleTypes Frequency { get; set; }
    public int Pk { get; set; }
    public string StartDatetime { get; set; }
    public string StartTime { get; set; }
    public string Timezone { get; set; }

    public string GetRruleString()
    {
        // Annually, Monthly, Weekly and Quarterly return their enum names, and Biweekly returns
        // "Bi-Weekly". Any other value, including an undefined number, returns an empty string.
        switch (Frequency)
        {
            default:
                return "";
            case RuleTypes.Annually:
                return nameof(RuleTypes.Annually);
            case RuleTypes.Monthly:
                return nameof(RuleTypes.Monthly);
            case RuleTypes.Weekly:
                return nameof(RuleTypes.Weekly);
            case RuleTypes.Quarterly:
                return nameof(RuleTypes.Quarterly);
            case RuleTypes.Biweekly:
                return "Bi-Weekly";
        }
    }
}
