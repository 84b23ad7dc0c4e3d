using System.Globalization;
using DralaVan.Modules.PerformBenefits.Resources;

namespace DralaVan.Modules.PerformBenefits.Helpers
{
    public static class TextHelper
    {
        /// <summary>
        /// Gets the language translation of the specified key
        /// </summary>
        /// <returns>
        /// Returns a string of the translated text
        /// </returns>
        /// <param name="key">
        /// A string containing the key to access translations from the appropriate language resource file
        /// </param>
        public static string GetText(string key)
        {
            // Falls back to "Not Defined" when the key has no entry, so a missing translation
            // shows visibly instead of as blank.
            return Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture) ?? "Not Defined";
        }
    }
}
