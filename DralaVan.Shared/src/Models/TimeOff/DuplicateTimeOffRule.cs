/*
 * Carries the identifier of an existing time-off rule.
 */
using System;

namespace DralaVan.Shared.Models.TimeOff;

public class DuplicateTimeOffRule
{
    public Guid ExistingTimeOffRuleId { get; set; }
}
