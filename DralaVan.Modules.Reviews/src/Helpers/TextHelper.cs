/*
 * Looks the key up through the shared ResourceHelper first, falls back to this module's Lang
 * resources in the default UI culture when that gives null or empty, and returns "Not Defined"
 * when both fail.
 */
using System.Globalization;
using DralaVan.Shared.Helpers;
using DralaVan.Modules.Reviews.Resources;

namespace DralaVan.Modules.Reviews.Helpers;

public static class TextHelper
{
    public static string GetText(string key)
    {
        string text = ResourceHelper.GetText(key);

        if (string.IsNullOrEmpty(text))
        {
            text = Lang.ResourceManager.GetString(key,
                CultureInfo.DefaultThreadCurrentUICulture);
        }

        return text ?? "Not Defined";
    }
}
