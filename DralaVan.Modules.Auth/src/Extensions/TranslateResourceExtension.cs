/*
 * XAML markup extension that resolves a resource key to localized text via TextHelper, returning
 * "Not Defined" when no key is set.
 */
using DralaVan.Modules.Auth.Helpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System;

namespace DralaVan.Modules.Auth.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text is null)
            {
                return "Not Defined";
            }
            return TextHelper.GetText(Text);
        }
    }
}
