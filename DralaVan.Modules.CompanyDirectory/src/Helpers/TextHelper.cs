using System.Globalization;
using DralaVan.Modules.CompanyDirectory.Resources;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.CompanyDirectory.Helpers;

public static class TextHelper
{
    public static string GetText(string key)
    {
        var result = ResourceHelper.GetText(key);
        if (string.IsNullOrEmpty(result))
        {
            result = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
        }

        return result ?? "Not Defined";
    }
}
