/*
 * Reads localized strings from the Lang resources in the app-wide default UI culture, either one
 * key at a time with a "Not Defined" fallback or as a count of keys that contain a search text.
 */
using System.Globalization;
using DralaVan.Modules.Settings.Resources;

namespace DralaVan.Modules.Settings.Helpers
{
    public static class TextHelper
    {
        public static string GetText(string key)
            => Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture) ?? "Not Defined";

        /// <summary>
        /// Gets the total number of keys matching to the search key
        /// </summary>
        /// <param name="key">The search key</param>
        public static int GetKeyCount(string key)
        {
            // Passing true loads the set if it is not loaded yet, and false skips parent cultures,
            // so a culture with no resources of its own gives null and a count of 0.
            var resourceSet = Lang.ResourceManager.GetResourceSet(CultureInfo.DefaultThreadCurrentUICulture, true, false);
            int count = 0;
            if (resourceSet != null)
            {
                foreach (System.Collections.DictionaryEntry item in resourceSet)
                {
                    // This is a substring match, so "descX" counts both "descX1" and "descX12".
                    if (item.Key.ToString().Contains(key))
                        count++;

                }
            }
            return count;
        }
    }
}
