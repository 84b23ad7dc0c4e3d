using System.Globalization;
using System.Resources;

namespace DralaVan.Modules.Dashboard.Resources
{
    /// <summary>
    /// The Dashboard module's strings (Lang.resx), read by key through ResourceManager.
    /// </summary>
    public class Lang
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager =>
            resourceManager ??= new ResourceManager("DralaVan.Modules.Dashboard.Resources.Lang", typeof(Lang).Assembly);

        public static CultureInfo Culture { get; set; }
    }
}
