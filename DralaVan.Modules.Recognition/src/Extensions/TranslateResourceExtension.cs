/*
 * Resolves a XAML text key to a display string: first through the shared ResourceHelper, then,
 * when that yields null or empty, through the executing assembly's Resources.Lang set in the
 * default UI culture, finally falling back to "Not Defined".
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Recognition.Extensions;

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

        var value = ResourceHelper.GetText(Text);

        if (string.IsNullOrEmpty(value))
        {
            var publicResource = Assembly.GetExecutingAssembly().GetName().Name + ".Resources.Lang";

            // Type.GetType with an unqualified name searches only the calling assembly and the
            // core library, so the fallback is skipped when no such type is found there.
            if (Type.GetType(publicResource) != null)
            {
                var resourceManager = new ResourceManager(publicResource, typeof(TranslateResourceExtension).GetTypeInfo().Assembly);

                value = resourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
            }
        }

        return value ?? "Not Defined";
    }
}
