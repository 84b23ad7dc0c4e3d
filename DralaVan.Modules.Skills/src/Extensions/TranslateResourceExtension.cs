/*
 * Markup extension that turns its Text key into a localized string from the module's Lang
 * resources, using the default thread UI culture.
 */
using System.Globalization;
using DralaVan.Modules.Skills.Resources;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;


namespace DralaVan.Modules.Skills.Extensions;

[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        // Only an unset key gets the placeholder; an unknown key gives GetString's null.
        if (Text == null)
        {
            return "Not Defined";
        }

        return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
    }
}
