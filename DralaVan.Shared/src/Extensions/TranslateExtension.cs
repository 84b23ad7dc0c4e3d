using DralaVan.Shared.Resources;
using System.Globalization;

namespace DralaVan.Shared.Extensions
{
    /// <summary>
    /// {Translate Key}: the shared Lang text of the key in the current UI culture.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null) return "Not Defined";

            return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
        }
    }
}
