/*
 * Lists eight font variants, numbered 0 to 7, in the same member order as FontType.
 */
namespace DralaVan.Shared.Controls
{
    public enum FontTypes
    {
        Black,
        BlackItalic,
        Bold,
        BoldItalic,
        Book,
        Italic,
        Light,
        LightItalic,
    }
}
