/*
 * Gets display text for a key from ResourceHelper first. If that is null or empty, it falls back
 * to the module's Lang resources in the default UI culture, and returns "Not Defined" when both
 * miss.
 */
using DralaVan.Modules.Dashboard.Resources;
using DralaVan.Shared.Helpers;
using System.Globalization;

namespace DralaVan.Modules.Dashboard.Helpers;
public static class TextHelper
{
    public static string GetText(string key)
    {
        string localizedString = ResourceHelper.GetText(key);
        if (string.IsNullOrEmpty(localizedString))
        {
            localizedString = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
        }
        return localizedString ?? "Not Defined";
    }
}
