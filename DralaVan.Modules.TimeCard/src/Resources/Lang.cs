using System.Globalization;
using System.Resources;

namespace DralaVan.Modules.TimeCard.Resources
{
    /// <summary>
    /// The TimeCard module's strings (Lang.resx), read by key through ResourceManager.
    /// </summary>
    public class Lang
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager =>
            resourceManager ??= new ResourceManager("DralaVan.Modules.TimeCard.Resources.Lang", typeof(Lang).Assembly);

        public static CultureInfo Culture { get; set; }
    }
}
