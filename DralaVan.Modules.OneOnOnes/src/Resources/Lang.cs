namespace DralaVan.Modules.OneOnOnes.Resources;

/// <summary>
/// The module's Lang strings (Lang.resx).
/// </summary>
internal class Lang
{
    private static global::System.Resources.ResourceManager resourceMan;

    internal static global::System.Resources.ResourceManager ResourceManager =>
        resourceMan ??= new global::System.Resources.ResourceManager("DralaVan.Modules.OneOnOnes.Resources.Lang", typeof(Lang).Assembly);
}
