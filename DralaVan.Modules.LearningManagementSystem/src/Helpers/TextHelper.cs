/*
 * Looks up a display string by key, first through ResourceHelper, then in this module's Lang
 * resources for the default UI culture.
 */
using DralaVan.Shared.Helpers;
using System.Globalization;

namespace DralaVan.Modules.LearningManagementSystem.Helpers;

public static class TextHelper
{
    public static string GetText(string key)
    {
        var value = ResourceHelper.GetText(key);
        
        if (string.IsNullOrEmpty(value))
        {
            value = Resources.Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
        }

        // A key found in neither source yields "Not Defined".
        return value ?? "Not Defined";
    }
}
