using System.Globalization;
using System.Resources;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.TimeSheet.Helpers;

public static class TextHelper
{
    static readonly ResourceManager Lang = new("DralaVan.Modules.TimeSheet.Resources.Lang", typeof(TextHelper).Assembly);

    /// <summary>
    /// The shared Lang first, then this module's; missing keys fall back to "Not Defined".
    /// </summary>
    public static string GetText(string key)
    {
        return ResourceHelper.GetText(key) ?? Lang.GetString(key, CultureInfo.DefaultThreadCurrentUICulture) ?? "Not Defined";
    }
}
