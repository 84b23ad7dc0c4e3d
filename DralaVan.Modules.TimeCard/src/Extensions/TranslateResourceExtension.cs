using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Helpers;
using System.Globalization;
using System.Reflection;

namespace DralaVan.Modules.TimeCard.Extensions;

/// <summary>
/// MARCUP EXTENSION : Translation in XAML file
/// Use as follows: "Text="{extension:TranslateResource TextKey}"
/// </summary>
[ContentProperty(nameof(Text))]
public class TranslateResourceExtension : IMarkupExtension
{
    public string Text { get; set; }

    /// <summary>
    /// Follows the same lookup order as TextHelper.GetText, but finds the module's Lang resources
    /// by name through reflection.
    /// </summary>
    public object ProvideValue(IServiceProvider serviceProvider)
    {
        if (Text == null)
        {
            return "Not Defined";
        }
        
        var translatedString = ResourceHelper.GetText(Text);

        if (string.IsNullOrEmpty(translatedString))
        {
            var moduleName = Assembly.GetExecutingAssembly().GetName().Name;
            var assembly = typeof(TranslateResourceExtension).GetTypeInfo().Assembly;
            // The base name is built from the assembly name, so the Lang resource has to sit in
            // the Resources folder under the assembly's root namespace.
            string resourceLocation = $"{moduleName}.Resources.Lang";
            // get the actual resources type
            var resourceType = Type.GetType(resourceLocation);
            // check if the type resources exists
            if (resourceType != null)
            {
                // create an instance of the manager type
                var resourceManager = new System.Resources.ResourceManager(resourceLocation, assembly);
                // get the translated text
                translatedString = resourceManager.GetString(Text, CultureInfo.DefaultThreadCurrentUICulture);
            }
        }

        return translatedString ?? "Not Defined";
    }
}
