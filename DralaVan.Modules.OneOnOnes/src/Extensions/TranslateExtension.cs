using DralaVan.Modules.OneOnOnes.Helpers;

namespace DralaVan.Modules.OneOnOnes.Extensions;

/// <summary>
/// {ext:Translate Key}: the module's text of the key, as TranslateResource gives it.
/// </summary>
[ContentProperty(nameof(Text))]
public class TranslateExtension : IMarkupExtension
{
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return Text != null ? TextHelper.GetText(Text) : "Not Defined";
    }
}
