using DralaVan.Shared.Helpers;
using System.Globalization;

namespace DralaVan.Modules.Chat.Helpers
{
    public class TextHelper
    {

        public static string GetText(string key)
        {
            // Shared resources win, and this module's Lang is tried only when the shared text is
            // null or empty.
            var text = ResourceHelper.GetText(key);
            
            if (string.IsNullOrEmpty(text))
                text = Resources.Lang.ResourceManager.GetString(key, CultureInfo.DefaultThreadCurrentUICulture);

            return text ?? "Not Defined";
        }
    }
}
