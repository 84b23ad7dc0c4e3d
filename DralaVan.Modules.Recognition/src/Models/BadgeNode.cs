/*
 * Badge data shape with an integer key, name, link, creation time and image.
 */
namespace DralaVan.Modules.Recognition.Models;

public class BadgeNode
{
    public int Pk { get; set; }
    public string Name { get; set; }
    public string Url { get; set; }
    public DateTime CreationDate { get; set; }
    public string Image { get; set; }
}
