namespace DralaVan.Modules.TasksAndNotifications.Resources;

/// <summary>
/// The module's strings (Lang.resx), read by TextHelper and TranslateResourceExtension.
/// </summary>
internal class Lang
{
    private static global::System.Resources.ResourceManager resourceMan;

    internal static global::System.Resources.ResourceManager ResourceManager =>
        resourceMan ??= new global::System.Resources.ResourceManager("DralaVan.Modules.TasksAndNotifications.Resources.Lang", typeof(Lang).Assembly);
}
