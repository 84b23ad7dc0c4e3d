/*
 * Two source kinds with explicit values; Historical 0 is the default.
 */
namespace DralaVan.Modules.Expense.Models
{
    public enum SourceType
    {
        Historical = 0,
        Autocomplete = 1
    }
}
