/*
 * XAML markup extension that turns its Text, settable as element content, into a localized string
 * from the Lang resources for the default UI culture.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.AutoRun.Resources;

namespace DralaVan.Modules.AutoRun.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string? Text { get; set; }

        public object? ProvideValue(IServiceProvider serviceProvider)
        {
            CultureInfo cultureInfo = CultureInfo.DefaultThreadCurrentUICulture;
            // A null Text gives the fixed placeholder, while a key absent from Lang returns null.
            return Text is null ? "Not Defined" : 
                Lang.ResourceManager.GetString(Text, cultureInfo);
        }
    }
}
