using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DralaVan.Helpers
{
    /// <summary>
    /// Represents an embedded resource in the application<br></br>
    /// Common use cases: reading embedded files.
    /// </summary>
    public class EmbeddedResource
    {
        private readonly string _embeddedResourceName;

        /// <summary>
        /// A slow but simple way to access an embedded resource.
        /// </summary>
        public EmbeddedResource(string embeddedResourceName)
        {
            _embeddedResourceName = embeddedResourceName;
        }

        /// <summary>
        /// Retrieves the specified embedded resource from the executing assembly.
        /// </summary>
        /// <returns>A Stream of the embedded resource</returns>
        public Stream GetResource()
        {
            // Only the assembly holding this class is searched.
            var assembly = Assembly.GetExecutingAssembly();
            var resourceNames = assembly.GetManifestResourceNames();
            // Matching is by suffix and ignores case, so a bare file name finds the namespaced
            // resource; if several names match, the first listed wins.
            var resourceName = resourceNames != null
                ? resourceNames.FirstOrDefault(r => r.EndsWith(_embeddedResourceName, StringComparison.OrdinalIgnoreCase))
                : null;
            // With no match, resourceName is null and GetManifestResourceStream throws
            // ArgumentNullException.
            return assembly.GetManifestResourceStream(resourceName);
        }

        /// <summary>
        /// Retrieves the specified embedded resource from the executing assembly.
        /// </summary>
        /// <returns>A string of the embedded resource's contents</returns>
        public string GetText()
        {
            // Disposing the reader also closes the resource stream.
            using (StreamReader reader = new StreamReader(GetResource()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
