/*
 * Pairs a numeric id with a name typed as object.
 */
namespace DralaVan.Shared.Models.TimeSheet
{
    public class DisplayPeriod
    {
        public int Id { get; set; }

        public object Name { get; set; }
    }
}
