/*
 * Resolves a text key from the shared resources first, then from this module's Lang resources, and
 * uses "Not Defined" when both yield nothing.
 */
using DralaVan.Modules.Expense.Resources;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Expense.Helpers
{
    public static class TextHelper
    {
        public static string GetText(string key)
        {
            var result = ResourceHelper.GetText(key);

            if (string.IsNullOrEmpty(result))
                result = Lang.ResourceManager.GetString(key, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture);

            // Only a null Lang result becomes "Not Defined"; an empty string from Lang is returned
            // as is.
            return result ?? "Not Defined";
        }
    }
}
