/*
 * Looks up localized text by key, trying ResourceHelper first and then this module's Lang
 * resources for the default UI culture.
 */
using System.Globalization;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.OneOnOnes.Helpers;

public class TextHelper
{
    private static readonly string NotDefinedText = "Not Defined";
    public static string GetText(string key)
    {
        var actualCulture = CultureInfo.DefaultThreadCurrentUICulture;
        
        var text =
            ResourceHelper.GetText(key)
            ?? Resources.Lang.ResourceManager.GetString(key, actualCulture);
        
        // Missing or empty text from either source yields the "Not Defined" placeholder.
        return !string.IsNullOrEmpty(text) ? text : NotDefinedText;
    }
}
