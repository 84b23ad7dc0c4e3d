using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Recognition.Helpers;

namespace DralaVan.Modules.Recognition.Extensions;

/// <summary>
/// {ext:Translate Key}: the text of the key, from the shared resources or else this module's Lang.
/// </summary>
[ContentProperty(nameof(Text))]
public class TranslateExtension : IMarkupExtension
{
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        if (Text == null)
            return "Not Defined";

        return TextHelper.GetText(Text);
    }
}
