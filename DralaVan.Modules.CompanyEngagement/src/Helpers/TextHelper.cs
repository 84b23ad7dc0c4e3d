/*
 * Looks a key up in the shared resources first, then this module's Lang resources. An empty shared
 * value counts as missing; if both lookups miss, "Not Defined" is returned.
 */
using System.Globalization;
using DralaVan.Shared.Helpers;
using Resx = DralaVan.Modules.CompanyEngagement.Resources;

namespace DralaVan.Modules.CompanyEngagement.Helpers;

public static class TextHelper
{
    public static string GetText(string key)
    {
        var text = ResourceHelper.GetText(key);

        if (string.IsNullOrEmpty(text))
        {
            text = Resx.Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
        }

        return text ?? "Not Defined";
    }
}
