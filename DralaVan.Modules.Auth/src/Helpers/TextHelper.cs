/*
 * Looks up a key in the shared ResourceHelper first and falls back to this module's Lang resources
 * for the default thread UI culture.
 */
using System.Globalization;
using System.Text;
using DralaVan.Shared.Helpers;
using DralaVan.Modules.Auth.Resources;

namespace DralaVan.Modules.Auth.Helpers
{
    public class TextHelper
    {
        public static string GetText(string key)
        {
            var text = ResourceHelper.GetText(key);
            if (string.IsNullOrEmpty(text))
            {
                text = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
            }
            // "Not Defined" is returned only when both lookups fail.
            return text ?? "Not Defined";
        }

    }
}
