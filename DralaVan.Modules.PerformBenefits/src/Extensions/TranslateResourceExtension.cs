/*
 * Markup extension that looks up its Text key in the Lang resources for the default thread UI
 * culture when the markup is evaluated, and returns "Not Defined" for a null key.
 */
using DralaVan.Modules.PerformBenefits.Resources;
using System;
using System.Globalization;

namespace DralaVan.Modules.PerformBenefits.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "Not Defined";

            CultureInfo culture = CultureInfo.DefaultThreadCurrentUICulture;
            return Lang.ResourceManager.GetString(Text, culture);
        }
    }
}
