using System.Globalization;
using System.Resources;

namespace DralaVan.Shared.Resources
{
    /// <summary>
    /// The shared strings (Lang.resx), read by key through ResourceManager.
    /// </summary>
    public class Lang
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager =>
            resourceManager ??= new ResourceManager("DralaVan.Shared.Resources.Lang", typeof(Lang).Assembly);

        public static CultureInfo Culture { get; set; }
    }
}
