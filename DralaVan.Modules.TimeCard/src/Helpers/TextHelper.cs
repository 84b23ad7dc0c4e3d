/*
 * Looks up localized text by key, first through ResourceHelper, then through this module's Lang
 * resources for the default UI culture, and returns "Not Defined" when both give nothing.
 */
using DralaVan.Modules.TimeCard.Resources;
using DralaVan.Shared.Helpers;
using System.Globalization;

namespace DralaVan.Modules.TimeCard.Helpers;
public static class TextHelper
{
    public static string GetText(string key)
    {
        var translatedString = ResourceHelper.GetText(key);

        if (string.IsNullOrEmpty(translatedString))
        {
            translatedString = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
        }
        return translatedString ?? "Not Defined";
    }
}
