/*
 * Lets XAML look up a localized string by the key given as Text, or as the element's content via
 * ContentProperty, in the default UI culture.
 */
using System.Globalization;

namespace DralaVan.Modules.CompanyEngagement.Extensions;

[ContentProperty("Text")]

public class TranslateResourceExtension: IMarkupExtension
{
    
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        if (Text == null)
        {
            return "Not Defined";
        }
        // An unknown key makes ResourceManager return null; unlike TextHelper, this path has no
        // shared-resource lookup and no "Not Defined" fallback.
        return Resources.Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
    }

}
