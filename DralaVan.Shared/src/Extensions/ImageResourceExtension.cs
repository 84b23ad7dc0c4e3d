/*
 * Builds image sources from embedded resources in this class's own assembly, either as a XAML
 * markup extension through ProvideValue or by name through GetImageSource. Both form the resource
 * id "<assembly name>.Resources.<name>".
 */
using Microsoft.Maui.Controls.Xaml;
using FFImageLoading.Maui;
using System.Globalization;
using System.Reflection;

namespace DralaVan.Shared.Extensions
{
    /// <summary>
    /// Makes Source the content property, so XAML can give the value without naming Source.
    /// </summary>
    [ContentProperty("Source")]
    public class ImageResourceExtension : IMarkupExtension, IImageResourceExtension
    {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing Source yields null instead of an image source.
            if (Source == null)
            {
                return null;
            }

            System.Reflection.Assembly assembly = GetType().GetTypeInfo().Assembly;
            // With Source "icon.svg" the id becomes "<assembly name>.Resources.icon.svg".
            return new EmbeddedResourceImageSource(assembly.GetName().Name + ".Resources." + Source, assembly);
        }

        /// <summary>
        /// Appends ".svg", or "_spanish.svg" for the es-US culture, and looks the file up under
        /// Resources in this assembly.
        /// </summary>
        public ImageSource GetImageSource(string name)
        {
            if (CultureInfo.DefaultThreadCurrentUICulture.ToString().ToLowerInvariant() != "es-us")
            {
                name += ".svg";
            }
            else
            {
                //use spanish svg
                name += "_spanish.svg";
            }

            System.Reflection.Assembly assembly = GetType().GetTypeInfo().Assembly;
            return new EmbeddedResourceImageSource(assembly.GetName().Name + ".Resources." + name, assembly);
        }
    }
}
