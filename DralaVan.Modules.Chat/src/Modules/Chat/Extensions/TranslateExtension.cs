namespace DralaVan.Modules.Chat.Extensions
{
    /// <summary>XAML's {ext:Translate Key}: the module's text for Key, as TranslateResource gives it.</summary>
    public class TranslateExtension : TranslateResourceExtension
    {
    }
}
