/*
 * Turns possibly HTML text into plain text with HtmlAgilityPack; null gives "".
 */
using HtmlAgilityPack;

namespace DralaVan.Modules.CompanyEngagement.Helpers;
public static class HtmlSanitizerHelper
{
    public static string SanitizeHtml(string text)
    {
        if (text == null)
        {
            return "";
        }
        // Load HTML document
        HtmlDocument document = new HtmlDocument();
        // Example: "<b>A &amp; B</b>" loads as one node; InnerText drops the tags and DeEntitize
        // yields "A & B".
        document.LoadHtml(text);

        // Decode entities
        return HtmlAgilityPack.HtmlEntity.DeEntitize(document.DocumentNode.InnerText);
    }
}
