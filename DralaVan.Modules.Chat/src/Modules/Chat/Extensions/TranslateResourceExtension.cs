using Microsoft.Maui.Controls.Xaml;
using CultureInfo = System.Globalization.CultureInfo;
using Lang = DralaVan.Modules.Chat.Resources.Lang;

namespace DralaVan.Modules.Chat.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Unset Text shows a placeholder, but an unknown key still returns null, because
            // GetString gives null for missing resources.
            if (Text == null)
                return "Not Defined";
            return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
        }
    }
}
