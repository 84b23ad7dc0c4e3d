/*
 * Plain data for one break rule, with a nullable TimeSpan start and end that nothing here checks
 * against each other.
 */
using System;

namespace DralaVan.Shared.Models.Schedule
{
    public class BreakRuleModel
    {
        public bool Paid { get; set; }
        public int BreakInMinutes { get; set; }
        public double MinimumHours { get; set; }
        public string BreakRuleName { get; set; }
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
    }
}
