/*
 * Looks up a display string by key, trying the shared resource helper first and falling back to
 * this module's Lang resources.
 */
using System;
using System.Globalization;
using DralaVan.Modules.AutoRun.Resources;

namespace DralaVan.Modules.AutoRun.Helpers
{
    public static class TextHelper
    {
        public static string GetText(string key)
        {
            string text = DralaVan.Shared.Helpers.ResourceHelper.GetText(key);
            if (String.IsNullOrEmpty(text))
            {
                text = Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);
            }
            // If both lookups give null, the placeholder is returned instead.
            return text ?? "Not Defined";
        }
    }
}
