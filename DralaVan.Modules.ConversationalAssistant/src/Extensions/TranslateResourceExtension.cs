/*
 * Provides a XAML markup extension that turns its Text into a string from the Lang resources for
 * the default UI culture. Text can be set as element content.
 */
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.ConversationalAssistant.Resources;

namespace DralaVan.Modules.ConversationalAssistant.Extensions;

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

        // GetString returns null for an unknown key, so only a null Text gets the fallback.
        return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
    }

}
