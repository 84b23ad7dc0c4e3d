/*
 * Returns the localized text for a key from ResourceHelper, falls back to the resource manager
 * with the default UI culture when that text is empty, and returns "Not Defined" when both give
 * nothing.
 */
using System.Globalization;
using DralaVan.Shared.Resources;

namespace DralaVan.Shared.Helpers
{
    public static class CelebrationJobTitleHelper
    {
        public static string GetText(string key)
        {
            var value = DralaVan.Shared.Helpers.ResourceHelper.GetText(key);
            if (string.IsNullOrEmpty(value))
            {
                value = DralaVan.Shared.Resources.Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
            }
            return value ?? "Not Defined";
        }
    }
}
