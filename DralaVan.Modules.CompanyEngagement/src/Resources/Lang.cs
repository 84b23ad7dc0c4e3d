using System.Resources;

namespace DralaVan.Modules.CompanyEngagement.Resources;

// The module's strings (Lang.resx), read by TextHelper and TranslateResourceExtension.
internal class Lang
{
    private static ResourceManager resourceMan;

    internal static ResourceManager ResourceManager =>
        resourceMan ??= new ResourceManager("DralaVan.Modules.CompanyEngagement.Resources.Lang", typeof(Lang).Assembly);
}
