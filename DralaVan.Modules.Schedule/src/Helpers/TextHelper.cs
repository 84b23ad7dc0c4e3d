using System.Globalization;
using DralaVan.Modules.Schedule.Resources;

namespace DralaVan.Modules.Schedule.Helpers;

public static class TextHelper
{
    public static string GetText(string key)
    {
        // Missing keys fall back to the literal "Not Defined".
        return Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture) ?? "Not Defined";
    }
}
