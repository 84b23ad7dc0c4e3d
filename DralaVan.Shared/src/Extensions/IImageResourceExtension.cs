/*
 * Declares a Source string and a lookup from a name to a MAUI ImageSource.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Extensions
{
    public interface IImageResourceExtension
    {
        public string Source { get; set; }

        public ImageSource GetImageSource(string name);
    }
}
