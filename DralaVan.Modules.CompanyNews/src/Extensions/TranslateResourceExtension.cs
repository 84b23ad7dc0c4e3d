/*
 * XAML markup extension that turns a resource key, given as element content or Text, into a
 * localized string.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.CompanyNews.Resources;

namespace DralaVan.Modules.CompanyNews.Extensions;

[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
    public string Text { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        if (Text == null) return "Not Defined";

        // Looks up with the process-wide default UI culture; an unknown key yields null.
        return Lang.ResourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
    }
}
