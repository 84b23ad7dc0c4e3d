// Stand-in for FFImageLoading's EmbeddedResourceImageSource (an image read from an assembly's
// embedded resource) and its Stream.ToByteArray extension, as DralaVan.Shared calls them.
using System.Reflection;

namespace FFImageLoading.Maui
{
    public class EmbeddedResourceImageSource : StreamImageSource
    {
        public EmbeddedResourceImageSource(string resourceName, Assembly assembly)
        {
            ResourceName = resourceName;
            Assembly = assembly;
            Stream = _ => Task.FromResult(assembly.GetManifestResourceStream(resourceName));
        }

        public string ResourceName { get; }
        public Assembly Assembly { get; }
    }
}

namespace FFImageLoading
{
    public static class StreamExtensions
    {
        public static byte[] ToByteArray(this Stream stream)
        {
            if (stream is MemoryStream memory)
                return memory.ToArray();
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }
    }
}
