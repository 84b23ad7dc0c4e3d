/*
 * Violation severities with explicit values: none 0, warn 1, block 2.
 */
namespace DralaVan.Modules.Expense.Models
{
    public enum PolicyViolationType
    {
        none = 0,
        warn = 1,
        block = 2
    }
}
