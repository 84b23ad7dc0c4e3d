/*
 * A XAML markup extension that returns the Lang resource string for its Text key in the default
 * thread UI culture, or a fixed placeholder when Text is null; unlike TextHelper, a key missing
 * from Lang yields null.
 */
using System.Globalization;
using DralaVan.Modules.Reviews.Resources;


namespace DralaVan.Modules.Reviews.Extensions;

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
        return Lang.ResourceManager.GetString(Text,
            CultureInfo.DefaultThreadCurrentUICulture);
    }
}
