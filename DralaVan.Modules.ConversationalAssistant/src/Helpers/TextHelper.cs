/*
 * Looks up text by key in the shared ResourceHelper first. If that gives null or empty, it tries
 * this module's Lang resources, and then falls back to "Not Defined".
 */
using DralaVan.Modules.ConversationalAssistant.Resources;
using DralaVan.Shared.Helpers;
using System.Globalization;

namespace DralaVan.Modules.ConversationalAssistant.Helpers;

public class TextHelper
{
    public static string GetText(string key)
    {
        string text = ResourceHelper.GetText(key);
        if (string.IsNullOrEmpty(text))
        {
            text =  Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
        }

        // Only null triggers the fallback; an empty Lang string is returned as is.
        return text ?? "Not Defined";
    }
}
