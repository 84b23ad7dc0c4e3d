/*
 * Links an hour id to an allocation group, with a text source and a numeric hour source.
 */
namespace DralaVan.Shared.Models.TimeSheet
{
    public class AllocationHourAssociation
    {
        /// <summary>
        /// Typed as object, so code reading it must check its runtime type.
        /// </summary>
        public object AllocationHourAssociationId { get; set; }

        public string HourId { get; set; }

        public string AllocationGroupId { get; set; }

        public string Source { get; set; }

        public int HourSource { get; set; }
    }
}
