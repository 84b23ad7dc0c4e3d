/*
 * Looks a key up through the shared ResourceHelper, then this module's Lang resources in the
 * default UI culture, else returns "Not Defined".
 */
using System.Globalization;
using DralaVan.Modules.Recognition.Resources;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Recognition.Helpers;

public static class TextHelper
{
    public static string GetText(string key)
    {
        var value = ResourceHelper.GetText(key);
        if (string.IsNullOrEmpty(value))
        {
            value = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
        }

        return value ?? "Not Defined";
    }
}
