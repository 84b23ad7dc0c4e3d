/*
 * XAML markup extension that turns its Text resource key into a localized string from Lang, or
 * "Not Defined" when no key is set.
 */
using System;
using DralaVan.Modules.Expense.Resources;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Expense.Extensions
{
    [ContentProperty("Text")]
    public class TranslateResourceExtension : IMarkupExtension
    {
        public string Text { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "Not Defined";

            // Looks up in the default UI culture for new threads; a key absent from Lang returns
            // null.
            return Lang.ResourceManager.GetString(Text, System.Globalization.CultureInfo.DefaultThreadCurrentUICulture);
        }
    }
}
