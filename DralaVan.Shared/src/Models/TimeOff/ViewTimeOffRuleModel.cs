/*
 * Pairs a rule id with a list of rule strings; both start null despite their non-nullable types.
 */
namespace DralaVan.Shared.Models.TimeOff;

public class ViewTimeOffRuleModel
{
    public string TimeOffRuleID { get; set; } = default!;
    public List<string> TimeOffRuleList { get; set; } = default!;
}
