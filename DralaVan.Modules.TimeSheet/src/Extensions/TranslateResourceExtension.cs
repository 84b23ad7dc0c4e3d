using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeSheet.Helpers;

namespace DralaVan.Modules.TimeSheet.Extensions;

/// <summary>
/// MARKUP EXTENSION : Translation in XAML file
/// Use as follows: "Text="{extension:TranslateResource TextKey}"
/// </summary>
[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return Text == null ? "Not Defined" : TextHelper.GetText(Text);
    }
}
