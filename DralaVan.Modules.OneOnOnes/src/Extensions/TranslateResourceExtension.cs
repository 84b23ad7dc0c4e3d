/*
 * Markup extension that resolves the Text resource key to localized text through
 * TextHelper.GetText when the XAML is evaluated.
 */
using DralaVan.Modules.OneOnOnes.Helpers;

namespace DralaVan.Modules.OneOnOnes.Extensions;

[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
    public string Text { get; set; }
    
    public object ProvideValue(IServiceProvider serviceProvider)
    {
        var value = Text;
        // A null key skips the lookup entirely.
        return value != null ? TextHelper.GetText(value) : "Not Defined";
    }
}
