/*
 * XAML markup extension whose Text, settable as element content, is looked up as a key in the Lang
 * resources.
 */
using System.Globalization;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Resources;

namespace DralaVan.Modules.TimeOff.Extensions;

[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        // A null key yields "Not Defined", but a key with no entry returns GetString's null,
        // unlike TextHelper's fallback.
        return Text == null ? "Not Defined" : Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
    }
}
