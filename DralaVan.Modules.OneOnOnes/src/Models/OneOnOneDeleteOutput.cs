/*
 * Holds the ok flag returned when a one-on-one is deleted.
 */
namespace DralaVan.Modules.OneOnOnes.Models
{
    public class OneOnOneDeleteOutput
    {
        public bool Ok { get; set; }
    }
}
