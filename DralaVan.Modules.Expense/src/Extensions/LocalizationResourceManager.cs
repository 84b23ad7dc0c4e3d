using DralaVan.Modules.Expense.Helpers;

namespace DralaVan.Modules.Expense.Extensions
{
    /// <summary>The module's texts by key for pages built in code (the shared texts first, then the module's).</summary>
    public class LocalizationResourceManager
    {
        public static LocalizationResourceManager Instance { get; } = new LocalizationResourceManager();

        public string this[string key] => TextHelper.GetText(key);
    }
}
