/*
 * XAML markup extension that takes a resource key as its content and returns that key's text from
 * the Lang resources for the app's default UI culture, or "Not Defined" when no key is set.
 */
using System;
using System.Globalization;
using DralaVan.Modules.Settings.Resources;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Settings.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "Not Defined"
    ;
            // A key that is missing from the resources gives null here, not the fallback text.
            return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
        }
    }
}
