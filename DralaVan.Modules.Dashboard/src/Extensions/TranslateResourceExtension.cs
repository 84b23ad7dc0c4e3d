/*
 * Markup extension that treats Text as a key into the Lang resources and returns its string for
 * the default UI culture, or a placeholder when no key is set.
 */
using DralaVan.Modules.Dashboard.Resources;
using System.Globalization;

namespace DralaVan.Modules.Dashboard.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return "Not Defined";
            }

            return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
        }
    }
}
