using System.Globalization;
using System.Resources;

namespace DralaVan.Modules.MyProfile.Resources
{
    /// <summary>
    /// The MyProfile module's strings (Lang.resx), read by key through ResourceManager.
    /// </summary>
    public class Lang
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager =>
            resourceManager ??= new ResourceManager("DralaVan.Modules.MyProfile.Resources.Lang", typeof(Lang).Assembly);

        public static CultureInfo Culture { get; set; }
    }
}
