using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.CompanyDirectory.Helpers;

namespace DralaVan.Modules.CompanyDirectory.Extensions;

/// <summary>The text of a key, shared texts first, then this module's (TextHelper).</summary>
[ContentProperty(nameof(Text))]
public class TranslateExtension : IMarkupExtension
{
    public string Text { get; set; }

    public TranslateExtension() { }

    public TranslateExtension(string text) => Text = text;

    public object ProvideValue(IServiceProvider serviceProvider) => Text == null ? "Not Defined" : TextHelper.GetText(Text);
}

[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : TranslateExtension
{
}
