/*
 * XAML markup extension that takes a resource key as its content and returns the text for it from
 * Lang in the default UI culture.
 */
using DralaVan.Shared.Resources;
using Microsoft.Maui.Controls.Xaml;
using System.Globalization;

namespace DralaVan.Shared.Extensions
{
    [ContentProperty("Text")]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // When no key is set, this literal is shown.
            if (Text == null) return "Not Defined";

            var cultureInfo = CultureInfo.DefaultThreadCurrentUICulture;

            return Lang.ResourceManager.GetString(Text, cultureInfo);
        }
    }
}
