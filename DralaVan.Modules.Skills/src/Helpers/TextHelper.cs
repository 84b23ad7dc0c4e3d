/*
 * Resolves a text key from the shared resource helper first, then from this module's Lang
 * resources.
 */
using DralaVan.Shared.Helpers;
using DralaVan.Modules.Skills.Resources;

namespace DralaVan.Modules.Skills.Helpers;

public static class TextHelper
{
    public static string GetText(string key)
    {
        var resourceManagerText = ResourceHelper.GetText(key);

        // An empty result counts as missing, the same as null.
        if (string.IsNullOrEmpty(resourceManagerText))
        {
            resourceManagerText = Lang.ResourceManager.GetString(key, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture);
        }

        // Null from both sources becomes the placeholder.
        return resourceManagerText ?? "Not Defined";
    }
}
