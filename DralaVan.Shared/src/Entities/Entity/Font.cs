namespace DralaVan.Shared.Entities.Entity
{
    /// <summary>
    /// The x:DataType of the app's Styles.xaml (its setters bind nothing).
    /// </summary>
    public class Font
    {
    }
}
