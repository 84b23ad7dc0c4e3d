/*
 * Holds a break rule with typed minutes, minimum hours and paid flag, plus a text-only start, end
 * and type form.
 */
namespace DralaVan.Shared.Models.Schedule;

public class BreakRule
{
    public int BreakInMinutes { get; set; }
    public string BreakRuleName { get; set; }
    public double MinimumHours { get; set; }
    public bool Paid { get; set; }
}

public class BreakRuleFormated
{
    public string BreakStartAt { get; set; }
    public string BreakEndAt { get; set; }
    public string BreakType { get; set; }
}
