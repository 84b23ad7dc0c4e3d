/*
 * Resolves a text key, trying the shared resources first and falling back to this module's Lang
 * strings.
 */
using System.Globalization;
using DralaVan.Modules.CompanyNews.Resources;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.CompanyNews.Helpers;

public static class TextHelper
{
    public static string GetText(string key)
    {
        var result = ResourceHelper.GetText(key);
        // Empty counts as missing, so an empty shared string defers to the module lookup.
        if (string.IsNullOrEmpty(result))
        {
            result = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
        }

        // Placeholder when neither source has the key.
        return result ?? "Not Defined";
    }
}
