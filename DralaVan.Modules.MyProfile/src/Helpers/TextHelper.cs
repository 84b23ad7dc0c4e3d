/*
 * Looks up display text by key: it asks the shared ResourceHelper first, falls back to the
 * module's own Lang resources, and returns "Not Defined" if both give nothing.
 */
using DralaVan.Modules.MyProfile.Resources;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.MyProfile.Helpers
{
    public static class TextHelper
    {
        public static string GetText(string key)
        {
            var translation = ResourceHelper.GetText(key);
            // An empty string from the shared helper counts as a miss, so the local Lang entry is
            // consulted in that case too.
            if (string.IsNullOrEmpty(translation))
            {
                translation = Lang.ResourceManager.GetString(key, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture);
            }
            return translation ?? "Not Defined";
        }
    }
}
