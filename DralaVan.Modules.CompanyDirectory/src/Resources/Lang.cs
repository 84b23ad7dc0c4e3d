using System.Resources;

namespace DralaVan.Modules.CompanyDirectory.Resources;

/// <summary>This module's texts (Lang.resx).</summary>
internal static class Lang
{
    private static ResourceManager _resourceManager;

    internal static ResourceManager ResourceManager =>
        _resourceManager ??= new ResourceManager("DralaVan.Modules.CompanyDirectory.Resources.Lang", typeof(Lang).Assembly);
}
