namespace DralaVan.Modules.Paths.Resources;

/// <summary>
/// This module's strings (Lang.resx).
/// </summary>
internal class Lang
{
    private static global::System.Resources.ResourceManager resourceMan;

    internal static global::System.Resources.ResourceManager ResourceManager =>
        resourceMan ??= new global::System.Resources.ResourceManager("DralaVan.Modules.Paths.Resources.Lang", typeof(Lang).Assembly);
}
