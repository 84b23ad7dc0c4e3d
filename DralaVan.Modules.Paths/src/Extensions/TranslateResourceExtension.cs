/*
 * Supplies localized text to XAML: the resource key is given as the extension's content, and
 * ProvideValue looks it up in the Lang resources under the default thread UI culture.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Paths.Resources;

namespace DralaVan.Modules.Paths.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing key gives the literal fallback text, while a key absent from the resources
            // makes GetString return null.
            if (Text == null)
            {
                return "Not Defined";
            }
            return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture); ;

        }
    }
}
